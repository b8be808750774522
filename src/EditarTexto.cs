/*
 * Fills a TextMesh with a random word from ListaPalavras and hides it with alpha 0. It keeps the
 * word's length, which GerenciadorPalavra uses for the word's motion.
 */
using System.Collections;
using UnityEngine;

public class EditarTexto
{
    TextMesh texto;
    int tamanhoPalavra;

    public EditarTexto(TextMesh t)
    {
        texto = t;
        texto.text = ListaPalavras.PescaPalavra(Random.Range(0, ListaPalavras.ItensTotais()));
        t.color = new Color(t.color.r, t.color.g, t.color.b, 0f);
        tamanhoPalavra = t.text.Length;
    }

    public int TamanhoPalavra()
    {
        return tamanhoPalavra;
    }

    public IEnumerator FadeIn()
    {
        // Adds 0.2 alpha every 0.2 s while alpha is below 1, so the word appears over about one
        // second.
        while (texto.color.a < 1)
        {
            texto.color = new Color(texto.color.r, texto.color.g, texto.color.b, texto.color.a + 0.2f);
            yield return new WaitForSeconds(0.2f);
        }
    }
}
