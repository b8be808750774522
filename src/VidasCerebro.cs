using UnityEngine;

/// <summary>
/// Holds the lives of the target the slogans fly at, starting at 5.
/// </summary>
public class VidasCerebro : MonoBehaviour {

    private int vidas = 5;

    private GameController gamecontroller;
    public Sprite[] sprites;
    private SpriteRenderer imagem;

    void Start() //Quando palavra pede vida, game controller acessa este script por funcao.
    {
        gamecontroller = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
        imagem = GetComponent<SpriteRenderer>();
    }

    public int QuantasVidas() //Sempre que palavra quer vida, GameController acessa isso.
    {
        return vidas;
    }

    public void GanhaJogo() //GameController chama essa funcao quando todas palavras morrem. Ele destroi palavras existentes e printa o texto de vitoria randomico.
    {
        StartCoroutine(gamecontroller.GanhaJogo());
    }

    /// <summary>
    /// Each hit removes one life. The first hit shows sprites[1], and zero shows sprites[5] and
    /// starts PerdeJogo. Below zero no case matches, so the loss starts only once. sprites needs 6
    /// entries.
    /// </summary>
    public void TomaDano() // Chamado no trigger das palavras quando alcançam o vilao, pq elas que perdem vidas acabox
    {
        vidas--;

        switch (vidas)
        {
            case 5:
                imagem.sprite = sprites[0];
                break;
            case 4:
                imagem.sprite = sprites[1];
                break;
            case 3:
                imagem.sprite = sprites[2];
                break;
            case 2:
                imagem.sprite = sprites[3];
                break;
            case 1:
                imagem.sprite = sprites[4];
                break;
            case 0:
                imagem.sprite = sprites[5];
                StartCoroutine(gamecontroller.PerdeJogo());
                break;
        }
    }

}
