/*
 * Holds static character-picker state that outlives scene loads. The three selection flags are
 * read by CharSpriteManager, and dificuldade is read by Escudo and GameController. UparLevel,
 * which GameOver calls after each loss, releases the three unlock flags one at a time in random
 * order. ResetCharPicker restores every field except tutorial and promptUnlockFoi.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharPicker
{
    //BOTOES PREENCHIDOS
    public static bool mulher;
    public static bool negro;
    public static bool gay;

    //OUTRAs VARIAVEIS
    public static int dificuldade;
    public static bool botaoMulher;
    public static bool botaoNegro;
    public static bool botaoGay;
    /// <summary>
    /// Names of buttons still locked; each UparLevel call removes one, so the list is empty after
    /// three calls.
    /// </summary>
    public static List<string> listaBotoes = new List<string>() { "mulher", "negro", "gay" };

    public static bool tutorial = true;
    public static bool promptUnlockFoi = false;

    public static void ResetCharPicker()
    {
        //PEGA DE ONDE VEM
        mulher = false;
        negro = false;
        gay = false;

        //UNLOCK
        dificuldade = 0;
        botaoGay = false;
        botaoMulher = false;
        botaoNegro = false;
        listaBotoes = new List<string>() { "mulher", "negro", "gay" };
    }

    public static void UparLevel()
    {
        // On an empty list nothing happens, so level-ups after all three unlocks change nothing.
        if (listaBotoes.Count > 0)
        {
            // The int overload of Random.Range excludes the upper bound, so i is always a valid
            // index.
            int i = Random.Range(0, listaBotoes.Count);
            if (listaBotoes[i] == "gay")
            {
                botaoGay = true;
            } else if (listaBotoes[i] == "negro")
            {
                botaoNegro = true;
            } else if (listaBotoes[i] == "mulher")
            {
                botaoMulher = true;
            }
            listaBotoes.RemoveAt(i);
        }
    }

}
