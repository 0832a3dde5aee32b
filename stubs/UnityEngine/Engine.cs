// Stand-in for the Unity engine: time, keys, the log and quitting, and Engine, the host's part of
// Unity (not in Unity's API): a frame of updates and collisions, and the screen printed as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape, W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        internal static KeyCode[] held = { };
        internal static KeyCode[] heldBefore = { };

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        // True only in the first frame that the key is held.
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldBefore.Contains(key);
        }
    }

    public static class Application
    {
        // Not in Unity's API: whether the game has asked to quit.
        public static bool quitRequested { get; internal set; }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // Empties the scene, the clock, the keys and the request to quit, before a scene is loaded.
        public static void Reset()
        {
            objects.Clear();
            destroyed.Clear();
            started.Clear();
            touching.Clear();
            Input.held = Input.heldBefore = new KeyCode[0];
            Time.time = 0;
            Application.quitRequested = false;
        }

        // One frame of 1/60 s with the given keys held: Start and Update on each enabled behaviour of an
        // object active in the hierarchy, then the contacts that began, then the destroyed objects go.
        public static void Frame(params KeyCode[] held)
        {
            Input.heldBefore = Input.held;
            Input.held = held;
            Time.deltaTime = 1f / 60;
            Time.time += Time.deltaTime;
            foreach (GameObject gameObject in objects.ToList())
            {
                foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (behaviour.enabled && gameObject.activeInHierarchy)
                    {
                        if (started.Add(behaviour))
                        {
                            Call(behaviour, "Start");
                        }
                        Call(behaviour, "Update");
                    }
                }
            }
            Collide();
            foreach (GameObject gameObject in destroyed)
            {
                Remove(gameObject);
            }
            destroyed.Clear();
        }

        static void Collide()
        {
            List<Collider> colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    Vector3 distance = a.transform.position - b.transform.position;
                    Vector3 reach = (a.size + b.size) * 0.5f;
                    if (Math.Abs(distance.x) < reach.x && Math.Abs(distance.y) < reach.y && Math.Abs(distance.z) < reach.z)
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            Touch(a, b);
                            Touch(b, a);
                        }
                    }
                }
            }
            touching = now;
        }

        static void Touch(Collider collider, Collider other)
        {
            foreach (MonoBehaviour behaviour in collider.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Call(behaviour, "OnCollisionEnter", new Collision { collider = other });
            }
        }

        // Finds the callback by reflection, private or not, as Unity does.
        static void Call(MonoBehaviour behaviour, string name, params object[] arguments)
        {
            MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, arguments);
        }

        static void Remove(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform.children)
            {
                Remove(child.gameObject);
            }
            objects.Remove(gameObject);
        }

        // One line per active object, indented by hierarchy: name, position, rotation, the text of an
        // enabled Text and a Renderer's texture offsets.
        public static string Screen()
        {
            StringBuilder screen = new StringBuilder();
            foreach (GameObject gameObject in objects.Where(o => o.transform.parent == null))
            {
                Draw(screen, gameObject, "");
            }
            return screen.ToString();
        }

        static void Draw(StringBuilder screen, GameObject gameObject, string indent)
        {
            if (!gameObject.activeSelf)
            {
                return;
            }
            screen.Append($"{indent}{gameObject.name} {gameObject.transform.position} rot {gameObject.transform.eulerAngles}");
            foreach (Component component in gameObject.components)
            {
                if (component is Text text && text.enabled)
                {
                    screen.Append($" \"{text.text}\"");
                }
                if (component is Renderer renderer)
                {
                    screen.Append(string.Concat(renderer.material.offsets.Select(o => $" {o.Key} {o.Value}")));
                }
            }
            screen.AppendLine();
            foreach (Transform child in gameObject.transform.children)
            {
                Draw(screen, child.gameObject, indent + "  ");
            }
        }
    }
}
