// The start: does Unity's part for the scripts in src/ on the stand-in in stubs/UnityEngine. It
// builds each scene in code (Scenes.cs), runs the frames, and turns typed lines into clicks, key
// presses, button presses and slider drags; the stand-in prints what a player would see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static partial class Game
{
    /// <summary>A UI button, by its handler's name, or a slider, by its object's name.</summary>
    class Control
    {
        public string name;
        public Action<float> press;
        public GameObject panel;
        public GameObject own;
    }

    static List<Control> controls = new List<Control>();
    static List<GameObject> layers = new List<GameObject>(); // The scene's panels, the top one first.
    static HashSet<GameObject> phrasesSeen = new HashSet<GameObject>();

    public static void Main()
    {
        Boot();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
    }

    public static void Boot()
    {
        phrasesSeen.Clear();
        Engine.Start(Build, "Inicializando");
    }

    /// <summary>
    /// wait S, click, down, up, esc, a button's handler name, or a slider's name and its new value.
    /// </summary>
    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "wait":
                for (int n = (int)Math.Round(Number(words[1]) * 60); n > 0 && !Engine.quit; n--) Step();
                break;
            case "click":
                Hold(true);
                Hold(false);
                break;
            case "down":
                Hold(true);
                break;
            case "up":
                Hold(false);
                break;
            case "esc":
                Engine.Key(KeyCode.Escape);
                Step();
                break;
            default:
                var control = controls.FirstOrDefault(c => c.name == words[0] && Pressable(c));
                if (control == null)
                {
                    Engine.Log($"nothing to press: {words[0]}");
                    break;
                }
                Hold(true);
                control.press(words.Length > 1 ? Number(words[1]) : 0);
                Hold(false);
                break;
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Pressed only while it and its panel are shown and no panel above covers it.</summary>
    static bool Pressable(Control c) =>
        Shown(c.panel) && (c.own == null || Shown(c.own)) && layers.TakeWhile(l => l != c.panel).All(l => !Shown(l));

    static bool Shown(GameObject g) => g.activeSelf && Engine.Alive(g);

    static void Hold(bool held)
    {
        Engine.Mouse(held);
        Step();
        var shield = GameObject.FindGameObjectWithTag("Escudo");
        if (!held && shield != null) Engine.Log($"shield at {shield.transform.eulerAngles.z:0}°");
    }

    /// <summary>A frame; then each new phrase, with where it comes from round the character.</summary>
    static void Step()
    {
        Engine.Frame();
        var player = GameObject.FindGameObjectWithTag("Player");
        foreach (var phrase in GameObject.FindGameObjectsWithTag("PalavraTiro"))
        {
            var text = phrase.GetComponent<TextMesh>();
            if (text.text == null || !phrasesSeen.Add(phrase)) continue;
            var from = phrase.transform.position;
            float angle = MathF.Atan2(from.y - player.transform.position.y, from.x - player.transform.position.x) * 180 / MathF.PI;
            Engine.Log($"phrase \"{text.text}\" from {(angle + 360) % 360:0}°, font size {text.fontSize}");
        }
    }
}
