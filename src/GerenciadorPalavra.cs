/*
 * Drives one word projectile. Start takes a word, fades it in, sets up Movimento toward the
 * Player, and flags whether this is the last word; each frame the word then moves until it is
 * pinned. A collision with the shield or the player plays the matching sound, freezes the word,
 * and hands it to GameController's hit effects. The last word wins the game when blocked, or when
 * it hits while more than one life remains.
 */
using UnityEngine;

public class GerenciadorPalavra : MonoBehaviour
{
    TextMesh tmesh;
    EditarTexto texto;
    Movimento movimento;
    GameController gamecontroller;
    VidasCerebro cerebro;
    bool ultimaPalavra = false;
    bool fincada = false;

    // Start is called before the first frame update
    void Start()
    {
        cerebro = GameObject.FindGameObjectWithTag("Brain").GetComponent<VidasCerebro>();
        gamecontroller = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
        tmesh = GetComponent<TextMesh>();
        texto = new EditarTexto(tmesh);
        // This runs after EditarTexto has taken this word, so a count of zero here means no words
        // remain after this one.
        if (ListaPalavras.ItensTotais() == 0)
        {
            ultimaPalavra = true;
        }
        // The first Movimento argument is 7.2, plus 0.48 per word already used, minus (length −
        // 5)/9 with the int difference divided as float. A 14-letter first word gives 7.2 − 1 =
        // 6.2, and a 5-letter word after ten used gives 12.0.
        movimento = new Movimento(7.2f + ListaPalavras.contadorPalavrasUsadas * 0.48f - (texto.TamanhoPalavra() - 5) / 9f, GetComponent<Rigidbody2D>(), GameObject.FindGameObjectWithTag("Player").transform, tmesh);
        StartCoroutine(texto.FadeIn());
    }

    void Update()
    {
        if(fincada == false)
        {
            movimento.Movimentar();
        }
    }

    public void FincadaTrue()
    {
        fincada = true;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == "Escudo")
        {
            gamecontroller.HitSound(1);
            fincada = true;
            StartCoroutine(gamecontroller.EscudoHit(this.gameObject));
            if (ultimaPalavra == true)
            {
                cerebro.GanhaJogo();
            }
        } 
        if (collision.collider.tag == "Player")
        {
            gamecontroller.HitSound(0);
            fincada = true;
            // QuantasVidas is read before CharHit applies damage after its delays, so the count
            // does not yet include this hit.
            if (cerebro.QuantasVidas() > 1 && ultimaPalavra == true)
            {
                StartCoroutine(gamecontroller.CharHit(this.gameObject, movimento));
                cerebro.GanhaJogo();
            } else
            {
                StartCoroutine(gamecontroller.CharHit(this.gameObject, movimento));
            }
        }
    }
}
