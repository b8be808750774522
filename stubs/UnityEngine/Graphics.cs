// Stand-in for the Unity engine, which can't be had here: sprites, text meshes and the camera, with
// nothing drawn. A sprite shown is printed by its placeholder name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        Sprite shown;
        public Color color = new Color(1, 1, 1);

        public Sprite sprite
        {
            get => shown;
            set
            {
                shown = value;
                Engine.Log($"sprite {gameObject.name}: {value?.name}");
            }
        }
    }

    public enum TextAnchor { MiddleLeft, MiddleRight }

    public class TextMesh : Component
    {
        public string text;
        public Color color = new Color(1, 1, 1);
        public TextAnchor anchor;
        public float characterSize = 1;
        public int fontSize;
    }

    /// <summary>Camera.main is the camera on the object tagged "MainCamera".</summary>
    public class Camera : Behaviour
    {
        public int pixelHeight;
        public float orthographicSize;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }
}
