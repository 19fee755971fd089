// A plain stand-in for the parts of the Unity engine that the game's scripts and the example call.
// No physics and no rendering: the example sends the messages a touch would and runs the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x}, {y})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"({r}, {g}, {b}, {a})";
    }

    // The keyboard's stand-in: the example sets the axes, the keys held this frame and those held the last.
    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<string> keys = new(), lastKeys = new();
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKeyDown(string name) => keys.Contains(name) && !lastKeys.Contains(name);
    }

    public class GameObject
    {
        // The objects of the active scene.
        public static List<GameObject> scene = new();
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public static GameObject Find(string name) => scene.Find(o => o.name == name);

        // Calls the method of that name, private ones too, on each component, as the engine does.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Transform : Component { public Vector2 localScale = new Vector2(1, 1); }
    public class Rigidbody2D : Component { public Vector2 velocity; }
    public class SpriteRenderer : Component { public Color color = new Color(1, 1, 1, 1); }
    public class Collider2D : Component { }
    public class Collision2D { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        // Set by the example: builds the scene of that build index.
        public static Action<int> build;
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            active.buildIndex = sceneBuildIndex;
            build(sceneBuildIndex);
        }
    }
}
