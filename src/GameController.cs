/*
 * Spawns word projectiles at random spawn points while ListaPalavras has items, and relays mouse
 * presses to the shield. It also runs the timed effects for words that hit the shield or the
 * player. GerenciadorPalavra starts EscudoHit or CharHit and calls HitSound on each collision.
 * PerdeJogo and GanhaJogo stop spawning, freeze all remaining words, and load GameOver or Vitoria.
 * The tutorial runs alongside the first spawns while CharPicker.tutorial is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public GameObject blackscreen;
    public GameObject tiro;
    public GameObject[] ArraySpawns;
    public Escudo escudo;
    public SpriteRenderer escudo2;
    public GameObject tapTutorial;
    public SpriteRenderer tapHold;
    public Text tutorialText;

    AudioMain sonorizacao;

    GameObject obj;
    int ultimoSpawn;
    int spawnSorteado;
    Transform pontoSpawn;

    void Start()
    {
        // Requires an object tagged Som that carries AudioMain; HitSound plays through it.
        sonorizacao = GameObject.FindGameObjectWithTag("Som").GetComponent<AudioMain>();
        // Started by name so that PerdeJogo and GanhaJogo can stop it with
        // StopCoroutine("GameStart").
        StartCoroutine("GameStart");
        if (CharPicker.tutorial)
        {
            StartCoroutine(Tutorial());
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            VoltaMenu();
        }

        // Press and release are forwarded separately because Escudo accelerates only while the
        // button is held.
        if (Input.GetMouseButtonDown(0))
        {
            escudo.KeyDown();
        }

        if (Input.GetMouseButtonUp(0))
        {
            escudo.KeyUp();
        }
    }

    /// <summary>
    /// Fades the tap-and-hold hint in and out twice in 0.2 alpha steps, holding it at 0.8 for 3 s
    /// each time. It then shows three hint lines with half-second blank gaps between them.
    /// </summary>
    IEnumerator Tutorial()
    {
        tapTutorial.SetActive(true);
        tapHold.color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(2f);
        tapHold.color = new Color(1, 1, 1, 0.2f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.4f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.8f);
        yield return new WaitForSeconds(3f);
        tapHold.color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.4f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.2f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0f);
        yield return new WaitForSeconds(1.6f);
        tapHold.color = new Color(1, 1, 1, 0.2f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.4f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.8f);
        yield return new WaitForSeconds(3f);
        tapHold.color = new Color(1, 1, 1, 0.6f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.4f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0.2f);
        yield return new WaitForSeconds(0.1f);
        tapHold.color = new Color(1, 1, 1, 0f);
        yield return new WaitForSeconds(0.5f);
        tutorialText.text = string.Empty;

        yield return new WaitForSeconds(0.5f);
        tutorialText.text = "Use seu escudo para se proteger das frases no ar!";
        yield return new WaitForSeconds(6.5f);
        tutorialText.text = string.Empty;
        yield return new WaitForSeconds(0.5f);
        tutorialText.text = "A cada clique, o escudo alterna sua direção.";
        yield return new WaitForSeconds(6.5f);
        tutorialText.text = string.Empty;
        yield return new WaitForSeconds(0.5f);
        tutorialText.text = "Proteja sua Sanidade até a útlima palavra!";
        yield return new WaitForSeconds(8.5f);
        tutorialText.text = string.Empty;

    }

    IEnumerator GameStart()
    {
        yield return new WaitForSeconds(2f);
        while (ListaPalavras.ItensTotais() != 0)
        {
            do
            {
                // Redraws until the index differs from the previous one, so the same point is
                // never used twice in a row; this needs at least two entries in ArraySpawns.
                // Because ultimoSpawn starts at 0, the first word never comes from index 0.
                spawnSorteado = Random.Range(0, ArraySpawns.Length);
            } while (spawnSorteado == ultimoSpawn);

            ultimoSpawn = spawnSorteado;
            pontoSpawn = ArraySpawns[ultimoSpawn].transform;
            Instantiate(tiro, pontoSpawn.position, Quaternion.identity);
            // The pause between words is 3.5 s at dificuldade 0 and 3.5 − 1.35 = 2.15 s at
            // dificuldade 3.
            yield return new WaitForSeconds(3.5f - CharPicker.dificuldade * 0.45f);
        }


    }

    /// <summary>
    /// After a 0.2 s pause, an overlay fades to opaque over 1.4 s. Every word tagged PalavraTiro
    /// gets FincadaTrue, so none keeps moving during the fade, and GameOver loads 1.7 s after the
    /// call.
    /// </summary>
    public IEnumerator PerdeJogo()
    {
        StopCoroutine("GameStart");
        yield return new WaitForSeconds(0.2f);
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 0f, true);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(1f, 1.4f, true);
        GameObject[] palavras = GameObject.FindGameObjectsWithTag("PalavraTiro");
        for (int i = 0; i < palavras.Length; i++)
        {
            palavras[i].GetComponent<GerenciadorPalavra>().FincadaTrue();
        }
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("GameOver");
    }

    /// <summary>
    /// Runs the same sequence as PerdeJogo but ends in Vitoria.
    /// </summary>
    public IEnumerator GanhaJogo()
    {
        StopCoroutine("GameStart");
        yield return new WaitForSeconds(0.2f);
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 0f, true);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(1f, 1.4f, true);
        GameObject[] palavras = GameObject.FindGameObjectsWithTag("PalavraTiro");
        for (int i = 0; i < palavras.Length; i++)
        {
            palavras[i].GetComponent<GerenciadorPalavra>().FincadaTrue();
        }
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("Vitoria");
    }

    public IEnumerator EscudoHit(GameObject palavra)
    {
        // Disabling the collider first keeps the word from colliding again while it fades.
        palavra.GetComponent<BoxCollider2D>().enabled = false;
        TextMesh texto = palavra.GetComponent<TextMesh>();
        texto.color = new Color(1f, 1f, 1f, 0.8f);
        // escudo2 flashes from 0.7 alpha downward in 0.02 s steps alongside the word's fade, and
        // the word is destroyed after about 0.1 s.
        escudo2.color = new Color(1f, 1f, 1f, 0.7f);
        yield return new WaitForSeconds(0.02f);
        escudo2.color = new Color(1f, 1f, 1f, 0.6f);
        yield return new WaitForSeconds(0.02f);
        texto.color = new Color(0.9f, 0.7f, 0.7f, 0.4f);
        escudo2.color = new Color(1f, 1f, 1f, 0.4f);
        yield return new WaitForSeconds(0.02f);
        escudo2.color = new Color(1f, 1f, 1f, 0.2f);
        yield return new WaitForSeconds(0.02f);
        texto.color = new Color(.7f, .3f, .3f, 0f);
        escudo2.color = new Color(1f, 1f, 1f, 0.05f);
        yield return new WaitForSeconds(0.02f);
        escudo2.color = new Color(0f, 0f, 0f, 0f);
        Destroy(palavra);
    }

    /// <summary>
    /// Pins the word in two stages: PreFincar after 0.03 s, then Fincar 0.11 s later. Only then
    /// does the player show the hit sprite and VidasCerebro take damage, and the normal sprite
    /// returns 0.18 s after that. Because damage comes after the first yield, GerenciadorPalavra
    /// reads QuantasVidas before this hit is applied.
    /// </summary>
    public IEnumerator CharHit(GameObject palavra, Movimento movimento)
    {
        palavra.GetComponent<BoxCollider2D>().enabled = false;
        TextMesh texto = palavra.GetComponent<TextMesh>();
        yield return new WaitForSeconds(0.03f);
        movimento.PreFincar();
        yield return new WaitForSeconds(0.11f);
        movimento.Fincar();
        GameObject.FindGameObjectWithTag("Player").GetComponent<CharSpriteManager>().AtualizaHit();
        GameObject.FindGameObjectWithTag("Brain").GetComponent<VidasCerebro>().TomaDano();
        yield return new WaitForSeconds(0.18f);
        texto.color = new Color(texto.color.r, texto.color.g, texto.color.b, 0.8f);
        GameObject.FindGameObjectWithTag("Player").GetComponent<CharSpriteManager>().AtualizaSprite();
        yield return new WaitForSeconds(0.03f);
        texto.color = new Color(texto.color.r, texto.color.g, texto.color.b, 0.4f);
        yield return new WaitForSeconds(0.03f);
        texto.color = new Color(texto.color.r, texto.color.g, texto.color.b, 0f);
        Destroy(palavra);
    }

    public void VoltaMenu()
    {
        SceneManager.LoadScene("SelectScreen");
        // SceneManager.LoadScene completes on the next frame, so this flag is already false when
        // SelectScreen starts.
        CharPicker.tutorial = false;
    }

    public void HitSound(int i)
    {
        // A value of 0 plays the body hit, and any other value plays the shield hit.
        if (i == 0)
        {
            sonorizacao.Hit();
        } else
        {
            sonorizacao.ShieldHit();
        }
    }

}
