// Stand-in for the Unity engine, which can't be had here: 2D bodies and box colliders. No forces: a
// body goes where MovePosition puts it.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void MovePosition(Vector2 position) => this.position = position;
    }

    /// <summary>A box of size, set off from its object's pivot by offset, turned with the object.</summary>
    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
    }

    public class Collision2D
    {
        public BoxCollider2D collider { get; internal set; }
    }
}
