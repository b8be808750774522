// The start's scenes, built in code as Unity would load them: each script's object with its tag and
// public fields. The art is blank: sprites and clips have a name and nothing else.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static partial class Game
{
    /// <summary>Builds the named scene; a name no script's scene has is an empty scene.</summary>
    static void Build(string scene)
    {
        // Both lists are emptied before every build, so only the new scene's controls can be found
        // by name and only its panels can cover one another in Pressable.
        controls.Clear();
        layers.Clear();
        switch (scene)
        {
            case "Inicializando":
                var inicio = Script<Inicializando>();
                // Engine.Prefab takes both screens out of the scene, so neither is shown, updated
                // or found by tag until the script instantiates a copy.
                Screens(out inicio.blackscreen, out inicio.whitescreen);
                var configs = Script<Configs>("Configs");
                // The music source is added first, so GetComponent<AudioSource>() on this object
                // gives it and not sampleSourceFX.
                Sound(configs.gameObject, "sampleMusica");
                configs.sampleSourceFX = Sound(configs.gameObject, "sampleFX");
                configs.audioCentral = new AudioMixer { name = "mixer" };
                break;
            case "Disclaimer":
                var disclaimer = Script<Disclaimer>();
                Screens(out disclaimer.blackscreen, out disclaimer.whitescreen);
                break;
            case "Disclaimer2":
                var disclaimer2 = Script<Disclaimer2>();
                Screens(out disclaimer2.blackscreen, out disclaimer2.whitescreen);
                break;
            case "GameOver":
                var gameOver = Script<GameOver>();
                Screens(out gameOver.blackscreen, out gameOver.whitescreen);
                gameOver.texto = Make<Text>("texto");
                break;
            case "Vitoria":
                var vitoria = Script<Vitoria>();
                Screens(out vitoria.blackscreen, out vitoria.whitescreen);
                vitoria.texto = Make<Text>("texto");
                break;
            case "Contato":
                var contato = Script<Contato>();
                // Each control is named after its handler method, so typing "Voltar" presses the
                // first one.
                Buttons(contato.gameObject, contato.Voltar, contato.Um, contato.Dois, contato.Tres, contato.Quatro);
                break;
            case "SelectScreen":
                SelectScreen();
                break;
            case "NovaMain":
                NovaMain();
                break;
        }
    }

    static void SelectScreen()
    {
        var menu = Make<MenuSelecao>("canvasPrimeiro");
        var canvas = menu.gameObject;
        // This panel is a bare object that starts shown and is listed first in layers, so while it
        // is shown no control in this scene can be pressed.
        menu.painelAntiClick = new GameObject("painelAntiClick");
        menu.preview = Make<SpriteRenderer>("preview");
        menu.dificuldadeText = Make<Text>("dificuldade");
        menu.listaSprites = Sprites("personagem", 8);
        menu.botaoMulher = new GameObject("botaoMulher");
        menu.botaoNegro = new GameObject("botaoNegro");
        menu.botaoGay = new GameObject("botaoGay");
        var sair = Make<Prompt>("promptSair");
        var unlock = Make<Prompt>("promptUnlock");
        foreach (var prompt in new[] { sair, unlock })
        {
            prompt.canvas = prompt.gameObject;
            // This hide prints nothing, because Engine.Log is silent while a scene is being built.
            prompt.canvas.SetActive(false);
        }
        menu.promptSair = sair.canvas;
        menu.promptUnlock = unlock.canvas;

        var settings = Script<MenuConfigs>();
        settings.canvas = new GameObject("configs");
        settings.canvas.SetActive(false);
        settings.canvasPrimeiro = canvas;
        settings.promptSair = sair.canvas;
        settings.sliderMusica = Make<Slider>("sliderMusica");
        settings.sliderFX = Make<Slider>("sliderFX");
        // These lambdas drop the slider's value, so each handler is called with no argument.
        settings.sliderMusica.onValueChanged = value => settings.ClicaVolume();
        settings.sliderFX.onValueChanged = value => settings.ClicaFX();

        // Top panel first. Pressable lets ClicaSim through only while promptSair is shown and both
        // painelAntiClick and promptUnlock are hidden, whether or not the settings panel is shown.
        layers.AddRange(new[] { menu.painelAntiClick, unlock.canvas, sair.canvas, settings.canvas, canvas });
        Buttons(canvas, menu.ClicaConfirma, menu.ClicaContato, settings.ClicaConfigs);
        // Passing the button's own object means ClicaMulher can be pressed only while botaoMulher
        // is shown, as well as the canvas.
        Button(canvas, menu.ClicaMulher, menu.botaoMulher);
        Button(canvas, menu.ClicaNegro, menu.botaoNegro);
        Button(canvas, menu.ClicaGay, menu.botaoGay);
        Buttons(settings.canvas, settings.ClicaFechar, settings.ClicaReset, settings.ClicaDestravarChars, settings.ClicaSair);
        foreach (var slider in new[] { settings.sliderMusica, settings.sliderFX })
        {
            // A typed line such as "sliderMusica 0.5" sets that slider's value. Each lambda
            // captures its own slider, because the foreach variable is new on every pass.
            controls.Add(new Control { name = slider.gameObject.name, press = value => slider.value = value, panel = settings.canvas });
        }
        Buttons(sair.canvas, sair.ClicaSim, sair.ClicaNao);
        Buttons(unlock.canvas, unlock.ClicaNao);
    }

    /// <summary>
    /// The round: the character at the centre, the shield turning round it, spawn points round the
    /// screen's edge, and the phrase prefab that GameController throws from them.
    /// </summary>
    static void NovaMain()
    {
        var game = Script<GameController>("GameController");
        game.blackscreen = Screen("blackscreen");
        // The "Player" tag is what Step uses as the centre when it prints where a phrase comes
        // from.
        var player = Make<SpriteRenderer>("Player", "Player").gameObject;
        var look = player.AddComponent<CharSpriteManager>();
        look.listaSprites = Sprites("personagem", 8);
        look.listaHitSprites = Sprites("personagemHit", 8);
        // The player has no Rigidbody2D, so its box makes contact only with an object that has
        // one, such as a phrase.
        Box(player, 1, 1.6f, 0);
        game.escudo = Script<Escudo>("Escudo");
        // The offset of 1.5 turns with the shield. Both objects start at the origin, so at 90° the
        // shield's box centre is (0, 1.5), and as the shield turns, the box circles the character.
        Box(game.escudo.gameObject, 0.3f, 2.4f, 1.5f);
        game.escudo2 = Make<SpriteRenderer>("escudo2");
        Make<SpriteRenderer>("Brain", "Brain").gameObject.AddComponent<VidasCerebro>().sprites = Sprites("cerebro", 6);
        game.ArraySpawns = Enumerable.Range(0, 8).Select(i => new GameObject("spawn" + i)).ToArray();
        for (int i = 0; i < 8; i++)
        {
            // The points lie on an ellipse 9 wide and 5.5 high: spawn0 is at (9, 0), spawn1 at
            // about (6.36, 3.89) and spawn2 at (0, 5.5).
            game.ArraySpawns[i].transform.position = new Vector3(9 * MathF.Cos(i * MathF.PI / 4), 5.5f * MathF.Sin(i * MathF.PI / 4), 0);
        }
        var som = Script<AudioMain>("Som");
        // The first source has no clip and is kept only as the object's first AudioSource;
        // hitPlayer is the second.
        Sound(som.gameObject, null);
        som.hitPlayer = Sound(som.gameObject, null);
        som.music = new AudioClip { name = "music" };
        som.hit = new AudioClip { name = "hit" };
        som.shieldHit = new AudioClip { name = "shieldHit" };
        game.tapTutorial = new GameObject("tapTutorial");
        game.tapTutorial.SetActive(false);
        game.tapHold = Make<SpriteRenderer>("tapHold");
        game.tutorialText = Make<Text>("tutorialText");
        var camera = Make<Camera>("Main Camera", "MainCamera");
        camera.orthographicSize = 5;
        // An orthographic size of 5 is half of a view 10 units high, so 1080 pixels give 108
        // pixels per unit.
        camera.pixelHeight = 1080;

        var tiro = Make<TextMesh>("tiro", "PalavraTiro").gameObject;
        // The body makes a phrase's touches with the player's and shield's boxes count as
        // contacts.
        tiro.AddComponent<Rigidbody2D>();
        Box(tiro, 0.5f, 0.5f, 0);
        tiro.AddComponent<GerenciadorPalavra>();
        tiro.AddComponent<TextMeshSharpener>();
        // Once taken out of the scene, the template is never updated, touched or printed; only its
        // "tiro(Clone)" copies take part. Step skips a copy while its text is still null.
        game.tiro = Engine.Prefab(tiro);
    }

    /// <summary>
    /// The tag is set before any component is added, and the GameObject constructor has already put
    /// the object in the scene.
    /// </summary>
    static T Make<T>(string name, string tag = "Untagged") where T : Component, new() =>
        new GameObject(name) { tag = tag }.AddComponent<T>();

    /// <summary>
    /// The object is named after the type, so Script&lt;GameController&gt;("GameController") makes
    /// an object named "GameController" with the same tag.
    /// </summary>
    static T Script<T>(string tag = "Untagged") where T : Component, new() => Make<T>(typeof(T).Name, tag);

    static void Screens(out GameObject black, out GameObject white)
    {
        black = Screen("blackscreen");
        white = Screen("whitescreen");
    }

    /// <summary>A full-screen overlay prefab that holds an Image.</summary>
    static GameObject Screen(string name) => Engine.Prefab(Make<Image>(name).gameObject);

    /// <summary>
    /// Names run from name0 to name(count-1), for example "personagem0" to "personagem7".
    /// </summary>
    static Sprite[] Sprites(string name, int count) =>
        Enumerable.Range(0, count).Select(i => new Sprite { name = name + i }).ToArray();

    static AudioSource Sound(GameObject g, string clip)
    {
        var source = g.AddComponent<AudioSource>();
        if (clip != null) source.clip = new AudioClip { name = clip };
        return source;
    }

    static void Box(GameObject g, float width, float height, float offsetX)
    {
        var box = g.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.offset = new Vector2(offsetX, 0);
    }

    /// <summary>
    /// The press value passed to Command is ignored by these buttons.
    /// </summary>
    static void Buttons(GameObject panel, params Action[] clicks)
    {
        foreach (var click in clicks) Button(panel, click);
    }

    static void Button(GameObject panel, Action click, GameObject own = null) =>
        controls.Add(new Control { name = click.Method.Name, press = value => click(), panel = panel, own = own });
}
