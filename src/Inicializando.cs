/*
 * Opens the startup sequence. An overlay fades out over 2.5 s; after 3.5 s a new overlay fades
 * back to black over 2.5 s, and Disclaimer loads at 6 s.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Inicializando : MonoBehaviour
{
    public GameObject blackscreen;
    public GameObject whitescreen;
    GameObject obj;
    int counter = 0;

    void Start()
    {
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 2.5f, true);
        StartCoroutine("LoadDisclaimer");
    }

    private void Update()
    {
        if (counter >= 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                StopCoroutine("LoadDisclaimer");
                SceneManager.LoadSceneAsync("Disclaimer");
            }
        }

        // Because the count rises after the check, the first click only counts and the second
        // loads Disclaimer at once.
        if (Input.GetMouseButtonDown(0))
        {
            counter++;
        }

    }

    IEnumerator LoadDisclaimer()
    {
        yield return new WaitForSeconds(3.5f);
        Destroy(obj);
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 0f, true);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(1.0f, 2.5f, true);
        yield return new WaitForSeconds(2.5f);
        SceneManager.LoadSceneAsync("Disclaimer");
    }
}
