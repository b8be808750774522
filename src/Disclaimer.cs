/*
 * Shows the first disclaimer. An overlay fades from opaque over 1.5 s, then LoadDisclaimer2 waits
 * 4.3 s, fades a fresh overlay back to opaque over 2 s, and loads Disclaimer2 at about 6.4 s. A
 * third click skips straight to Disclaimer2.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Disclaimer : MonoBehaviour
{
    public GameObject blackscreen;
    public GameObject whitescreen;
    GameObject obj;
    int counter = 0;

    void Start()
    {
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 1.5f, true);
        StartCoroutine("LoadDisclaimer2");
    }

    private void Update()
    {
        if (counter >= 2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The coroutine was started by name, so it can be stopped by name; this keeps it
                // from issuing a second load.
                StopCoroutine("LoadDisclaimer2");
                SceneManager.LoadSceneAsync("Disclaimer2");
            }
        }

        // Because the count rises after the check, the first two clicks only count and the third
        // one skips.
        if (Input.GetMouseButtonDown(0))
        {
            counter++;
        }
        
    }

    IEnumerator LoadDisclaimer2()
    {
        yield return new WaitForSeconds(4.3f);
        Destroy(obj);
        obj = Instantiate(blackscreen);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(0.0f, 0f, true);
        obj.GetComponentInChildren<Image>().CrossFadeAlpha(1.0f, 2f, true);
        yield return new WaitForSeconds(2.1f);
        SceneManager.LoadSceneAsync("Disclaimer2");
    }
}
