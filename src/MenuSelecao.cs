using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Character selection. The trait flags are static in CharPicker and persist between rounds, so
/// Start redraws from their current values.
/// </summary>
public class MenuSelecao : MonoBehaviour {

    public GameObject painelAntiClick;
    public SpriteRenderer preview;
    public Text dificuldadeText;
    public Sprite[] listaSprites;
    public GameObject promptSair;
    public GameObject botaoMulher;
    public GameObject botaoGay;
    public GameObject botaoNegro;
    public GameObject promptUnlock;

    void Start()
    {
        AtualizaSprite();
        AtualizaLevel();
        AtualizaDificuldade();
        StartCoroutine(Anticlick());
        UnlockPrompt();
    }

    void UnlockPrompt() // Esse CharPicker.listaBotoes garante que só abre depois que libera todos. E promptUnlockFoi garante que só mostra uma vez.
    {
        if (!CharPicker.promptUnlockFoi && CharPicker.listaBotoes.Count == 0)
        {
            promptUnlock.SetActive(true);
            CharPicker.promptUnlockFoi = true;
        }
    }

    void Update()
    {
        // On Android the back button arrives as Escape.
        if (Input.GetKeyDown(KeyCode.Escape)) //Segundo back de celular para sair
        {
            promptSair.SetActive(true);
        }
    }

    public void ClicaGay()
    {
        CharPicker.gay = !CharPicker.gay; //Bool troca de lado
        AtualizaSprite();
        AtualizaDificuldade();
    }

    public void ClicaMulher()
    {
        CharPicker.mulher = !CharPicker.mulher;
        AtualizaSprite();
        AtualizaDificuldade();
    }

    public void ClicaNegro()
    {
        CharPicker.negro = !CharPicker.negro;
        AtualizaSprite();
        AtualizaDificuldade();
    }

    public void ClicaConfirma() //Reseta repertorio antes de começar o jogo novo. Funciona pq faz dps de todos cliques serem computados.
    {
        ListaPalavras.ResetRepertorio();
        ListaPalavras.AdicionarChar();
        // Scene load is delayed so the pool is rebuilt and pending clicks settle first.
        StartCoroutine(ConfirmaDelay());

    }

    /// <summary>
    /// dificuldade is the count of true trait flags, always 0 to 3, so the switch covers every
    /// value.
    /// </summary>
    void AtualizaDificuldade() //Usar essa soma de dificuldade para modificar fator de score dps.
    {
        CharPicker.dificuldade = 0;
        if (CharPicker.gay)
        { CharPicker.dificuldade++; }
        if (CharPicker.mulher)
        { CharPicker.dificuldade++; }
        if (CharPicker.negro)
        { CharPicker.dificuldade++; }

        switch (CharPicker.dificuldade)
        {
            case 0:
                dificuldadeText.text = "Fácil";
                dificuldadeText.color = new Color(0.533f, 0.847f, 0.294f); //Verde Claro             
                break;

            case 1:
                dificuldadeText.text = "Médio";
                dificuldadeText.color = new Color(0.812f, 0.847f, 0.294f); //Amarelo

                break;
            case 2:
                dificuldadeText.text = "Difícil";
                dificuldadeText.color = new Color(0.807f, 0.184f, 0.184f); // Vermelho                
                break;
            case 3:
                dificuldadeText.text = "Boa Sorte!";
                dificuldadeText.color = new Color(0.486f, 0.125f, 0.080f); //Vermelho Escuro
                break;
        }

    }

    /// <summary>
    /// Sprite index is 4 for mulher, plus 2 for negro, plus 1 when not gay. For example, woman,
    /// black and gay gives 6, and no traits gives 1. listaSprites needs 8 entries.
    /// </summary>
    void AtualizaSprite()
    {
        if (CharPicker.mulher == false)
        {
            if (CharPicker.negro == false)
            {
                if (CharPicker.gay == false) preview.sprite = listaSprites[1];
                else if (CharPicker.gay == true) preview.sprite = listaSprites[0];
            }
            else if (CharPicker.negro == true)
            {
                if (CharPicker.gay == false) preview.sprite = listaSprites[3];
                else if (CharPicker.gay == true) preview.sprite = listaSprites[2];
            }
        }
        else if (CharPicker.mulher == true)
        {
            if (CharPicker.negro == false)
            {
                if (CharPicker.gay == false) preview.sprite = listaSprites[5];
                else if (CharPicker.gay == true) preview.sprite = listaSprites[4];
            }
            else if (CharPicker.negro == true)
            {
                if (CharPicker.gay == false) preview.sprite = listaSprites[7];
                else if (CharPicker.gay == true) preview.sprite = listaSprites[6];
            }
        }
    }

    public void ClicaContato()
    {
        SceneManager.LoadScene("Contato");
    }

    /// <summary>
    /// Each trait button is active exactly when its CharPicker flag is true.
    /// </summary>
    public void AtualizaLevel() //Quando clica no botao destravar chars, ativa eles para clicar ou nao.
    {
        Debug.Log(CharPicker.botaoGay);
        if (CharPicker.botaoGay) botaoGay.SetActive(true);
        else botaoGay.SetActive(false);
        if (CharPicker.botaoMulher) botaoMulher.SetActive(true);
        else botaoMulher.SetActive(false);
        if (CharPicker.botaoNegro) botaoNegro.SetActive(true);
        else botaoNegro.SetActive(false);
    }

    IEnumerator ConfirmaDelay()
    {
        yield return new WaitForSeconds(0.6f); //So deixar liberar todos os clicks na tela antes de trocar cena.
        SceneManager.LoadScene("NovaMain");
    }

    IEnumerator Anticlick() //Impede clicar dps que volta do menu.
    {
        // The panel blocks input for 0.7 s after the scene opens.
        yield return new WaitForSeconds(0.7f);
        Destroy(painelAntiClick);
    }

}
