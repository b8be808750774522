/*
 * Follows the same flow as Disclaimer but targets NovaMain. It fades in over 0.5 s, waits 4 s,
 * then darkens over 2 s and loads NovaMain 7 s after Start, or at once on the third click.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Disclaimer2 : MonoBehaviour
{
    public GameObject blackscreen;
    public GameObject whitescreen;
    GameObject obj;
    int counter = 0;

    void Start()
    {
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 0.5f, true);
        StartCoroutine("LoadNovaMain");
    }

    private void Update()
    {
        if (counter >= 2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                StopCoroutine("LoadNovaMain");
                SceneManager.LoadSceneAsync("NovaMain");
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            counter++;
        }

    }

    IEnumerator LoadNovaMain()
    {
        yield return new WaitForSeconds(4);
        Destroy(obj);
        obj = Instantiate(blackscreen);
        // The new overlay is made transparent instantly and then faded to opaque, so the screen
        // darkens over 2 s. The load starts 3 s after the fade begins.
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 0f, true);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(1f, 2f, true);
        yield return new WaitForSeconds(3f);
        SceneManager.LoadSceneAsync("NovaMain");
    }
}
