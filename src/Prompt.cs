/*
 * Exit confirmation: yes quits, or in WebGL opens about:blank instead; no just hides the prompt.
 */
using UnityEngine;

public class Prompt : MonoBehaviour {

    public GameObject canvas;
    public void ClicaSim()
    {
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            Application.OpenURL("about:blank");
        }
        else
        {
            Application.Quit();
        }
    }

    public void ClicaNao()
    {
        canvas.SetActive(false);
    }
}
