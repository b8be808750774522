/*
 * Plays rounds of the NovaMain scene through Play and checks the printed log lines. Each test
 * calls Boot first, which resets the static pools and flags and clears the log. Then it moves the
 * shield or changes the pool, advances time with "wait" commands and asserts on the lines that
 * were printed.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RoundTests
{
    /// <summary>Turns the shield to the newest phrase's side, plus offset degrees.</summary>
    static void Aim(float offset)
    {
        // Last() takes the most recently spawned phrase. Atan2 gives its angle seen from the
        // origin in degrees, so an offset of 0 faces the phrase and 180 faces away from it.
        var from = GameObject.FindGameObjectsWithTag("PalavraTiro").Last().transform.position;
        GameObject.FindGameObjectWithTag("Escudo").transform.eulerAngles = new Vector3(0, 0, MathF.Atan2(from.y, from.x) * 180 / MathF.PI + offset);
    }

    /// <summary>
    /// Splits each matching line on spaces, picks one word by Index (^1 is the last word), trims
    /// any degree sign or comma and parses it. For example, "3.10 shield at 135°," with word 3
    /// gives 135.
    /// </summary>
    static float[] Numbers(string text, Index word) =>
        lines.Where(l => l.Contains(text)).Select(l => float.Parse(l.Split(' ')[word].Trim('°', ','))).ToArray();

    [Fact]
    public void TheShieldBlocksAPhraseAndOneThatGetsThroughCostsALife()
    {
        Boot();
        Load("NovaMain");
        Type("wait 2.1");
        Aim(0);
        Type("wait 3");
        // Once the shield faces the phrase, the log must show a shield hit and the phrase removed,
        // with no hit sound and no brain damage sprite.
        Assert.True(Saw("sound shieldHit") && Saw("gone tiro(Clone)"));
        Assert.False(Saw("sprite Brain: cerebro1") || Saw("sound hit"));
        Type("wait 0.5");
        Aim(180);
        Type("wait 3.5");
        Assert.True(Saw("sound hit") && Saw("sprite Brain: cerebro1"));
        // The hit sprite must come before the last normal player sprite, so the player shows the
        // hit pose and then goes back to normal.
        Assert.InRange(At("sprite Player: personagemHit1"), 0, lines.FindLastIndex(l => l.EndsWith("sprite Player: personagem1")) - 1);
    }

    [Fact]
    public void FiveHitsFadeToGameOverEvenWhenTheLastPhraseHits()
    {
        Boot();
        while (ListaPalavras.ItensTotais() > 5) ListaPalavras.PescaPalavra(0);
        Load("NovaMain");
        // With the shield's collider off, every phrase lands, so five hits use up the lives even
        // on the last phrase.
        GameObject.FindGameObjectWithTag("Escudo").GetComponent<BoxCollider2D>().enabled = false;
        Type("wait 25");
        Assert.Equal(5, Count("sound hit"));
        Assert.True(At("fade blackscreen(Clone) to 1 in 1.4 s") < At("scene GameOver"));
        Assert.False(Saw("scene Vitoria"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(180)]
    public void TheLastPhraseBlockedOrHittingWithLivesLeftWins(float offset)
    {
        Boot();
        while (ListaPalavras.ItensTotais() > 1) ListaPalavras.PescaPalavra(0);
        Load("NovaMain");
        Type("wait 2.1");
        Aim(offset);
        Type("wait 6");
        Assert.True(Saw("scene Vitoria"));
    }

    [Fact]
    public void HoldingTurnsTheShieldAndANewPressReversesIt()
    {
        Boot();
        Load("NovaMain");
        Type("down", "wait 1", "up", "down", "wait 0.5", "up");
        // Word 3 is the angle. Holding for one second must reach between 90 and 180 degrees. The
        // second, shorter hold turns the other way, so it must end at least 30 degrees lower but
        // still at 1 or more.
        var angles = Numbers("shield at", 3);
        Assert.InRange(angles[0], 90, 180);
        Assert.InRange(angles[1], 1, angles[0] - 30);
    }

    [Fact]
    public void TheTraitsChosenSetTheCharacterAndTheTimeBetweenPhrases()
    {
        Boot();
        // Both buttons are unlocked before the scene loads, or the clicks would find nothing to
        // press.
        CharPicker.botaoGay = CharPicker.botaoNegro = true;
        Load("SelectScreen");
        Type("wait 0.7", "ClicaGay", "ClicaNegro", "ClicaConfirma", "wait 0.7");
        Assert.True(Saw("sprite Player: personagem2"));
        Type("wait 8");
        var times = lines.Where(l => l.Contains(" phrase ")).Select(l => double.Parse(l.Split(' ')[0])).ToArray();
        // The first word of each phrase line is its time stamp. With two traits chosen, the gap
        // between the first two phrases must be 3.5 - 2 × 0.45 = 2.6 s, to two decimals.
        Assert.Equal(3.5 - 2 * 0.45, times[1] - times[0], 2);
    }

    [Fact]
    public void TheFirstRoundShowsTheTutorialAndTheMusicLoops()
    {
        Boot();
        Load("NovaMain");
        Type("wait 12");
        Assert.True(Saw("show tapTutorial") && Saw("text tutorialText: \"Use seu escudo para se proteger das frases no ar!\""));
        // The looped music must start 0.8 s after the scene loads, to one decimal.
        Assert.Equal(0.8, Numbers("sound music (loop)", 0).Single() - Numbers("scene NovaMain", 0).Single(), 1);
        Type("esc");
        // The round is reloaded after escape. The tutorial must not show again, because it belongs
        // to the first round only.
        Load("NovaMain");
        lines.Clear();
        Type("wait 12");
        Assert.False(Saw("show tapTutorial") || Saw("text tutorialText: \"Use seu escudo para se proteger das frases no ar!\""));
    }

    [Fact]
    public void APhrasesFontSizeFollowsTheScreensPixelHeight()
    {
        Boot();
        Load("NovaMain");
        Type("wait 2.1");
        // The last word of the phrase line is its font size.
        Assert.Equal(new[] { 2765f }, Numbers(" phrase ", ^1));
        Camera.main.pixelHeight = 540;
        Type("wait 0.02");
        // Run one frame after pixelHeight is set to 540, the font size must be 1382, so the size
        // is worked out again from the current height.
        Assert.Equal(1382, GameObject.FindGameObjectWithTag("PalavraTiro").GetComponent<TextMesh>().fontSize);
    }

    [Fact]
    public void ANewRoundStartsTheWordCounterAtZero()
    {
        Boot();
        Load("NovaMain");
        Type("wait 6", "esc", "wait 0.8");
        Assert.True(ListaPalavras.contadorPalavrasUsadas > 0);
        Type("ClicaConfirma");
        // Confirming from the select screen must set the used-word counter back to zero, after the
        // round before had raised it.
        Assert.Equal(0, ListaPalavras.contadorPalavrasUsadas);
    }
}
