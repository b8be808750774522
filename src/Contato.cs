/*
 * Watches for a hidden sequence on four buttons: Um, Dois, Tres, Quatro, pressed in that order and
 * repeated. The four flags record which button of the cycle was pressed last, with quatro true at
 * start so Um is expected first. Each correct press adds one to acertos. Any wrong press resets
 * acertos to 0 but leaves the flags as they are, so the same button is still expected next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Contato : MonoBehaviour
{
    private bool um = false;
    private bool dois = false;
    private bool tres = false;
    private int acertos = 0;
    private bool quatro = true;

    public void Voltar()
    {
        SceneManager.LoadScene("SelectScreen");
    }

    public void Um()
    {
        if (um == false && dois == false && tres == false && quatro == true)
        {
            um = true;
            quatro = false;
            acertos = acertos + 1;
        }
        else
        {
            acertos = 0;
        }
    }

    public void Dois()
    {
        if (um == true && dois == false && tres == false && quatro == false)
        {
            dois = true;
            um = false;
            acertos = acertos + 1;
        }
        else
        {
            acertos = 0;
        }
    }

    public void Tres()
    {
        if (um == false && dois == true && tres == false && quatro == false)
        {
            tres = true;
            dois = false;
            acertos = acertos + 1;
        }
        else
        {
            acertos = 0;
        }
    }

    public void Quatro()
    {
        if (um == false && dois == false && tres == true && quatro == false)
        {
            quatro = true;
            tres = false;
            acertos = acertos + 1;
        }
        else
        {
            acertos = 0;
        }

        // Checked only here, so the scene loads at the first Quatro after 32 correct presses in a
        // row: from the start, at the end of the ninth cycle.
        if (acertos > 32)
        {
            SceneManager.LoadScene("asd");
        }
    }
}
