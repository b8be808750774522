using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Victory screen. It unlocks a level, then returns to selection after a click or a timeout.
/// </summary>
public class Vitoria : MonoBehaviour {

    public GameObject blackscreen;
    public GameObject whitescreen;

    private GameObject obj;

    private int counter; // Pra poder enviar para seleçao caso aperte a 1 tela graças a ipads de xupar manga.
    private int sorteio;
    public Text texto;

    void Start()
    {
        CharPicker.UparLevel();
        CharPicker.tutorial = false; //Depois do jogo, nao precisa mais de tutorial.
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0, 1.5f, true);

        // With a one-in-three chance a victory text is drawn and removed, so each text is shown at
        // most once per session. Otherwise the Text keeps its scene value.
        sorteio = Random.Range(0, 3); // 0 a 2
        if (ListaPalavras.frasesVitoria.Count != 0)
        {
            if (sorteio == 0)
            {
                int numeroSort = Random.Range(0, ListaPalavras.frasesVitoria.Count); // Pinta uma mensagem de vitoria randomica. Lista Frases e esta mensagem sao vars Static.
                texto.text = ListaPalavras.frasesVitoria[numeroSort];
                ListaPalavras.frasesVitoria.RemoveAt(numeroSort);
            }
        }

        StartCoroutine("LoadSelectionScreen");

    }

    private void Update()
    {
        // counter is incremented after this check, so the first click only arms it and the second
        // click leaves.
        if (counter >= 1)
        {
            if (Input.GetMouseButtonDown(0)) // Permite avancar apos a tela de vitoria com um click.
            {
                StopCoroutine("LoadSelectionScreen");
                SceneManager.LoadSceneAsync("SelectScreen");
            }
        }
        if (Input.GetMouseButtonDown(0))
        { counter++; } //indica um click.
    }

    /// <summary>
    /// Timeline: 10 s wait, a 2 s fade to white inside a 3 s wait, then the load at about 13 s.
    /// </summary>
    IEnumerator LoadSelectionScreen()
    {
        yield return new WaitForSeconds(10f);
        Destroy(obj);
        obj = Instantiate(whitescreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0, 0f, true);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(1, 2f, true);
        yield return new WaitForSeconds(3f);
        SceneManager.LoadSceneAsync("SelectScreen");
    }

}
