using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Starts the game as a player would, types lines and reads what was printed.</summary>
static class Play
{
    public static List<string> lines = new List<string>();

    public static void Boot()
    {
        CharPicker.ResetCharPicker();
        CharPicker.tutorial = true;
        CharPicker.promptUnlockFoi = false;
        ListaPalavras.ResetRepertorio();
        Random.InitState(1);
        Engine.Output = lines.Add;
        Game.Boot();
        lines.Clear();
    }

    public static void Type(params string[] commands)
    {
        foreach (var command in commands) Game.Command(command);
    }

    /// <summary>Loads a scene as a script would, and runs its first frame.</summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Type("wait 0.02", "wait 0.02");
    }

    public static bool Saw(string text) => lines.Any(l => l.EndsWith(text));

    public static int Count(string text) => lines.Count(l => l.EndsWith(text));

    public static int At(string text) => lines.FindIndex(l => l.EndsWith(text));
}
