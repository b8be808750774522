/*
 * Drives the opening, the select screen, the settings sliders, the quit and unlock prompts,
 * Contato and both end screens through Play. The tests assert on scene loads, objects shown or
 * hidden, mixer and sound lines and the static CharPicker and ListaPalavras state. Each test
 * begins with Boot, except the last one, which only works on CharPicker.
 */
using System.Linq;
using Xunit;
using static Play;

public class ScreenTests
{
    [Fact]
    public void TheOpeningGoesToTheRoundOnItsTimers()
    {
        Boot();
        Type("wait 20");
        // Each expected line starts with its time stamp, so this fixes when each opening screen
        // loads.
        Assert.Equal(new[] { "6.00 scene Disclaimer", "12.42 scene Disclaimer2", "19.43 scene NovaMain" },
            lines.Where(l => l.Contains(" scene ")));
    }

    [Fact]
    public void TheOpeningSkipsOnTheSecondThenTheThirdClick()
    {
        Boot();
        // One click must not skip the first screen; a second one does. On Disclaimer, two clicks
        // must not skip; the third does.
        Type("click");
        Assert.False(Saw("scene Disclaimer"));
        Type("click");
        Assert.True(Saw("scene Disclaimer"));
        Type("click", "click");
        Assert.False(Saw("scene Disclaimer2"));
        Type("click");
        Assert.True(Saw("scene Disclaimer2"));
    }

    [Fact]
    public void ATraitTogglesThePreviewAndTheDifficultyAndConfirmStartsTheRound()
    {
        Boot();
        CharPicker.botaoGay = true;
        Load("SelectScreen");
        // Only the unlocked gay button is shown. A click before the 0.7 s wait finds nothing to
        // press.
        Assert.True(Saw("hide botaoMulher") && Saw("hide botaoNegro") && !Saw("hide botaoGay"));
        Type("ClicaGay");
        Assert.True(Saw("nothing to press: ClicaGay"));
        Type("wait 0.7", "ClicaGay", "ClicaMulher");
        Assert.True(Saw("sprite preview: personagem0") && Saw("text dificuldade: \"Médio\""));
        // The mulher button is still hidden, so the click reaches nothing.
        Assert.True(Saw("nothing to press: ClicaMulher"));
        Type("ClicaConfirma", "wait 0.55");
        // The round must load between 0.55 and 0.65 s after confirming.
        Assert.False(Saw("scene NovaMain"));
        Type("wait 0.1");
        Assert.True(Saw("scene NovaMain"));
        // 19 is the 14 base phrases plus five, the count the other test class gives each trait,
        // for the one trait chosen.
        Assert.Equal(19, ListaPalavras.ItensTotais());
    }

    [Fact]
    public void ASliderMovesTheMixerAndPlaysItsSampleOnReleaseAndResetPutsItBack()
    {
        Boot();
        Load("SelectScreen");
        Assert.False(Saw("sound sampleMusica"));
        Type("wait 0.7", "ClicaConfigs", "sliderMusica 0.5");
        // A slider at 0.5 must set the music mixer to -17.5 dB before the sample sound plays.
        Assert.InRange(At("mixer volMusic -17.5 dB"), 0, At("sound sampleMusica") - 1);
        lines.Clear();
        Type("sliderFX 0.2", "ClicaReset");
        Assert.Equal(1, Count("sound sampleFX"));
        // After the FX sample plays once, reset must leave the music mixer at -4 dB again.
        Assert.Equal("mixer volMusic -4 dB", lines.Last(l => l.Contains("volMusic")).Split(' ', 2)[1]);
        Type("ClicaDestravarChars", "ClicaFechar", "sliderFX 0.5");
        Assert.True(Saw("show botaoGay") && Saw("show botaoMulher") && Saw("show botaoNegro"));
        // After the settings close, the FX slider must no longer be pressable.
        Assert.True(Saw("nothing to press: sliderFX"));
        Load("SelectScreen");
        // Unlocking the traits from the settings must not show the unlock prompt on the next load.
        Assert.False(Saw("show promptUnlock"));
    }

    [Fact]
    public void TheUnlockPromptShowsOnceAfterTheLastTraitIsWon()
    {
        Boot();
        // Each GameOver load unlocks one trait, so three loads unlock all of them.
        for (int i = 0; i < 3; i++) Load("GameOver");
        Load("SelectScreen");
        Assert.Equal(1, Count("show promptUnlock"));
        Type("wait 0.7", "ClicaNao");
        Assert.True(Saw("hide promptUnlock"));
        Load("SelectScreen");
        // After "No", the prompt stays hidden on a later load, so the count is still one.
        Assert.Equal(1, Count("show promptUnlock"));
    }

    [Fact]
    public void TheQuitPromptShowsOnEscapeOrSairAndQuitsOnSim()
    {
        Boot();
        Load("SelectScreen");
        Type("wait 0.7", "esc", "ClicaNao");
        Assert.True(Saw("show promptSair") && Saw("hide promptSair"));
        Type("ClicaConfigs", "ClicaSair", "ClicaSim");
        // Opening the quit prompt through the settings counts as a second show. "Yes" must both
        // print "quit" and set Engine.quit.
        Assert.Equal(2, Count("show promptSair"));
        Assert.True(Saw("quit") && UnityEngine.Engine.quit);
    }

    [Fact]
    public void ContatoGoesBackAndNineRoundsOfTheSequenceLoadAsd()
    {
        Boot();
        Load("Contato");
        // Nine rounds of Um, Dois, Tres, Quatro must load asd.
        for (int i = 0; i < 9; i++) Type("Um", "Dois", "Tres", "Quatro");
        Assert.True(Saw("scene asd"));
        Load("Contato");
        Type("Voltar");
        Assert.True(Saw("scene SelectScreen"));
    }

    [Fact]
    public void AWrongPressInContatoStartsTheCountAgain()
    {
        Boot();
        Load("Contato");
        for (int i = 0; i < 8; i++) Type("Um", "Dois", "Tres", "Quatro");
        // The stray Tres breaks the run, so one more full round after eight is not enough.
        Type("Tres", "Um", "Dois", "Tres", "Quatro");
        Assert.False(Saw("scene asd"));
    }

    [Theory]
    [InlineData("GameOver")]
    [InlineData("Vitoria")]
    public void TheEndScreenUnlocksATraitAndGoesBackOnTheSecondClickOrTheTimer(string scene)
    {
        Boot();
        Load(scene);
        // One end screen must unlock exactly one trait.
        Assert.Equal(1, new[] { CharPicker.botaoGay, CharPicker.botaoMulher, CharPicker.botaoNegro }.Count(b => b));
        Type("click");
        Assert.False(Saw("scene SelectScreen"));
        Type("click");
        Assert.True(Saw("scene SelectScreen"));
        Load(scene);
        lines.Clear();
        // The timer must go back to SelectScreen between 12.9 and 13.1 s.
        Type("wait 12.9");
        Assert.False(Saw("scene SelectScreen"));
        Type("wait 0.2");
        Assert.True(Saw("scene SelectScreen"));
    }

    [Theory]
    [InlineData("GameOver")]
    [InlineData("Vitoria")]
    public void AClosingPhraseShownIsUsedUp(string scene)
    {
        Boot();
        var phrases = scene == "GameOver" ? ListaPalavras.frasesDerrota : ListaPalavras.frasesVitoria;
        phrases.Clear();
        phrases.Add("FRASE");
        // Twenty loads must show the only phrase once and remove it from the list.
        for (int i = 0; i < 20; i++) Load(scene);
        Assert.Equal(1, Count("text texto: \"FRASE\""));
        Assert.Empty(phrases);
    }

    [Fact]
    public void ResetCharPickerLocksEveryTraitAgain()
    {
        // Four level-ups unlock all three traits. After a reset they are all locked, and one
        // level-up leaves listaBotoes with two entries.
        for (int i = 0; i < 4; i++) CharPicker.UparLevel();
        Assert.True(CharPicker.botaoGay && CharPicker.botaoMulher && CharPicker.botaoNegro);
        CharPicker.ResetCharPicker();
        Assert.False(CharPicker.botaoGay || CharPicker.botaoMulher || CharPicker.botaoNegro);
        CharPicker.UparLevel();
        Assert.Equal(2, CharPicker.listaBotoes.Count);
    }
}
