// Stand-in for the Unity engine, which can't be had here: objects, components and transforms, as
// far as src/ and host/ use them. There is no hierarchy: an object's children are itself alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies an object with its components and their fields into the scene.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            foreach (var c in original.components)
            {
                var k = c.Copy();
                k.gameObject = copy;
                copy.components.Add(k);
                if (k is Transform t) copy.transform = t;
            }
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.eulerAngles = new Vector3(0, 0, rotation.z);
            return copy;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => Engine.Destroy(obj);

        public static void DontDestroyOnLoad(GameObject target) => target.keep = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool keep;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This stub returns only the object's own component, while Unity also searches the
        /// object's children.
        /// </summary>
        public T GetComponentInChildren<T>() => GetComponent<T>();

        public void SetActive(bool value)
        {
            if (value != activeSelf) Engine.Log($"{(value ? "show" : "hide")} {name}");
            activeSelf = value;
        }

        /// <summary>
        /// In this stub a tag that no object has gives null; Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

        public Coroutine StartCoroutine(string methodName) => Engine.Run(this, (IEnumerator)Engine.Call(this, methodName), methodName);

        /// <summary>Stops this behaviour's coroutines started by that name, as Unity does.</summary>
        public void StopCoroutine(string methodName) => Engine.Stop(this, methodName);
    }

    /// <summary>Position, scale and the one turn a 2D game has, about z, in degrees.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        float angle;

        public Vector3 eulerAngles
        {
            get => new Vector3(0, 0, (angle % 360 + 360) % 360);
            set => angle = value.z;
        }

        public Vector3 right
        {
            get => new Vector3(MathF.Cos(angle * MathF.PI / 180), MathF.Sin(angle * MathF.PI / 180), 0);
            set => angle = MathF.Atan2(value.y, value.x) * 180 / MathF.PI;
        }

        /// <summary>
        /// The x and y turns are ignored here, while Unity rotates about all three axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => angle += zAngle;
    }
}
