/*
 * Shows the defeat screen. Start unlocks one more character button, turns off the tutorial, fades
 * in, and with a one-in-three chance replaces the text with a random defeat phrase. After 10 s a
 * white overlay fades in over 2 s and SelectScreen loads 3 s later; a second click goes there at
 * once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    public GameObject blackscreen;
    public GameObject whitescreen;
    GameObject obj;
    int counter = 0;
    int sorteio;
    public Text texto;
   
    void Start()
    {
        CharPicker.UparLevel();
        CharPicker.tutorial = false;
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 1.5f, true);
        // Random.Range(0, 3) yields 0, 1 or 2, and only 0 shows a phrase.
        sorteio = Random.Range(0, 3);

        if (ListaPalavras.frasesDerrota.Count != 0 && sorteio == 0)
        {
            int i = Random.Range(0, ListaPalavras.frasesDerrota.Count);
            texto.text = ListaPalavras.frasesDerrota[i];
            // Removing the shown phrase keeps it from appearing again; once the list is empty,
            // texto keeps its scene text.
            ListaPalavras.frasesDerrota.RemoveAt(i);
        }

        StartCoroutine("LoadSelectionScreen");
    }

    private void Update()
    {
        if (counter >= 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                StopCoroutine("LoadSelectionScreen");
                SceneManager.LoadSceneAsync("SelectScreen");
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            counter++;
        }

    }

    IEnumerator LoadSelectionScreen()
    {
        yield return new WaitForSeconds(10f);
        Destroy(obj);
        obj = Instantiate(whitescreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 0f, true);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(1.0f, 2f, true);
        yield return new WaitForSeconds(3f);
        SceneManager.LoadSceneAsync("SelectScreen");
    }
}
