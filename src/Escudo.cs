/*
 * Spins the shield about its z axis with momentum. acc builds up while the button is held, drains
 * when it is released, and each press reverses direction.
 */
using UnityEngine;

public class Escudo : MonoBehaviour
{
    private bool rodando;
    private float acc = 0;
    private int alternando = 1;

    void Update()
    {
        if (rodando == true)
        {
            // At dificuldade 0, acc rises 0.05 per frame and reaches the 1.45 cap after 29 frames;
            // at dificuldade 2 it rises 0.03.
            acc += 0.05f - 0.01f * CharPicker.dificuldade;
            if (acc > 1.45f)
            {
                acc = 1.45f;
            }
        }
        else
        {
            acc -= 0.1f;
            if (acc < 0)
            {
                acc = 0;
            }
        }

        // At dificuldade 0 and full acc, the shield turns 108 × 1.45 = 156.6 degrees per second,
        // with alternando setting the sign.
        transform.Rotate(0, 0, alternando * (-108 +17*CharPicker.dificuldade) * Time.deltaTime * acc);
    }

    public void KeyDown()
    {
        rodando = true;
        alternando = alternando * (-1);
        // At dificuldade 0 a press brakes by 0.6, so a full-speed shield restarts from 0.85 in the
        // new direction.
        acc -= 0.6f + 0.12f * CharPicker.dificuldade;
        if (acc < 0)
        {
            acc = 0;
        }

    }

    public void KeyUp()
    {
        rodando = false;
    }

}
