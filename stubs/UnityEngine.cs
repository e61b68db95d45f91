// A plain stand-in for the Unity engine, which cannot run here and which no registry serves: only
// the members that src/ calls, plus the engine's own part (adding components, running frames).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        // Every object of the scene, in the order made; Engine.RunFrame runs them.
        internal static readonly List<GameObject> all = new List<GameObject>();

        public string name;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Adds first the components that [RequireComponent] names and the object lacks, then calls Awake.
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (components.Find(require.type.IsInstanceOfType) == null)
                    AddComponent(require.type);
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && Engine.Runs(behaviour))
                behaviour.Call("Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name on every behaviour of the object, as a click does with OnClick.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(methodName);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Awake, Start and Update are the scripts' own methods, found by name as the engine does.
        internal void Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    // The engine's own part, which no script does: the frame loop.
    public static class Engine
    {
        // Runs one frame: Time.time moves on, then each enabled behaviour gets Start once, then Update.
        public static void RunFrame(float seconds)
        {
            Time.time += seconds;
            foreach (GameObject gameObject in GameObject.all.ToList())
            {
                foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!behaviour.enabled || !Runs(behaviour))
                        continue;
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Call("Start");
                        if (!behaviour.enabled)
                            continue;
                    }
                    behaviour.Call("Update");
                }
            }
        }

        // Out of play mode (in the editor) only [ExecuteInEditMode] behaviours run.
        internal static bool Runs(MonoBehaviour behaviour)
        {
            return Application.isPlaying || behaviour.GetType().IsDefined(typeof(ExecuteInEditMode), true);
        }

        // An empty scene at time 0, in play mode, on an English device.
        public static void Reset()
        {
            GameObject.all.Clear();
            Time.time = 0;
            Application.isPlaying = true;
            Application.systemLanguage = SystemLanguage.English;
            Application.targetFrameRate = -1;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public enum SystemLanguage
    {
        Chinese, English, ChineseSimplified, ChineseTraditional
    }

    public static class Application
    {
        // -1 is the platform's default cap.
        public static int targetFrameRate = -1;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static bool isPlaying = true;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is left out.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class AnimationClip
    {
        public string name;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

        // What a viewer would have seen: each clip played, with the Time.time it started.
        public readonly List<(AnimationClip clip, float time)> played = new List<(AnimationClip, float)>();

        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
        }

        // Plays the default clip when it is registered under its name; with none, nothing plays.
        public void Play()
        {
            if (clip != null && clips.ContainsKey(clip.name))
                played.Add((clips[clip.name], Time.time));
        }
    }

    public class Material
    {
        public int renderQueue;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }
}
