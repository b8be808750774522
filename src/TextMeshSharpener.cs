/*
 * Sizes a TextMesh so one font unit matches one screen pixel, recomputing when the camera's pixel
 * height changes.
 */
using UnityEngine;

public class TextMeshSharpener : MonoBehaviour {

    TextMesh textMesh;
    float lastPixelHeight = -1;

    void Start()
    {
        textMesh = GetComponent<TextMesh>();
        resize();
    }

    void Update()
    {
        if (Camera.main.pixelHeight != lastPixelHeight ||
            (Application.isEditor && !Application.isPlaying))
            resize();
    }

    void resize()
    {
        var ph = Camera.main.pixelHeight;
        var orthoSize = Camera.main.orthographicSize;
        // Example: orthoSize 5, height 1000 px gives 0.01; at scale 1 characterSize is 0.05 and
        // fontSize 2560.
        var cSize = orthoSize * 2 / ph;

        var fs = 128f;

        textMesh.characterSize = cSize * Camera.main.orthographicSize / System.Math.Max(transform.localScale.x, transform.localScale.y);
        textMesh.fontSize = (int)System.Math.Round(fs / textMesh.characterSize);
        lastPixelHeight = ph;
    }
}
