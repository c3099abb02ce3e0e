// Stand-in for the part of the Unity player that holds the loaded scene, loads scenes and runs the
// frame loop. Unity does this itself; here a host program (example/) registers the scenes and
// drives the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static string pendingScene;

        public static bool QuitRequested { get; set; }

        public static void RegisterScene(int index, string name, Action build)
        {
            sceneNames[index] = name;
            sceneBuilders[name] = build;
        }

        /// <summary>
        /// Drops every object of the current scene and builds the named one (Awake runs as its
        /// components are added).
        /// </summary>
        public static void LoadScene(string name)
        {
            Action build = sceneBuilders[name];
            objects.Clear();
            behaviours.Clear();
            pendingScene = null;
            build();
        }

        internal static void RequestLoad(int index)
        {
            RequestLoad(sceneNames[index]);
        }

        internal static void RequestLoad(string name)
        {
            if (!sceneBuilders.ContainsKey(name))
            {
                throw new ArgumentException("Scene '" + name + "' is not registered");
            }
            pendingScene = name;
        }

        /// <summary>
        /// Loads the scene asked for by Application.LoadLevel, once the code that asked has returned.
        /// </summary>
        public static void LoadPending()
        {
            if (pendingScene != null)
            {
                LoadScene(pendingScene);
            }
        }

        /// <summary>
        /// One frame of 0.02 s scaled time: Start where due, FixedUpdate and the physics step (not while
        /// time is stopped), Update, due Invokes, OnGUI; then a requested scene load.
        /// </summary>
        public static void Frame(Action physicsStep = null)
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            Run(null);
            if (Time.timeScale > 0)
            {
                Run("FixedUpdate");
                if (physicsStep != null)
                {
                    physicsStep();
                }
            }
            Run("Update");
            foreach (MonoBehaviour b in Live())
            {
                foreach (KeyValuePair<string, float> due in b.invokes.Where(i => i.Value <= Time.time).ToList())
                {
                    b.invokes.Remove(due);
                    Send(b, due.Key, null);
                }
            }
            Run("OnGUI");
            Input.EndFrame();
            LoadPending();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.enabled && b.gameObject.activeInHierarchy)
                {
                    yield return b;
                }
            }
        }

        static void Run(string message)
        {
            foreach (MonoBehaviour b in Live())
            {
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start", null);
                }
                if (message != null)
                {
                    Send(b, message, null);
                }
            }
        }

        /// <summary>
        /// Calls the named method, public or private, if the behaviour's class has it; an exception
        /// is logged and the frame goes on, as in Unity.
        /// </summary>
        internal static bool Send(MonoBehaviour target, string name, object arg)
        {
            MethodInfo method = null;
            for (Type t = target.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name);
            }
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(method.IsStatic ? null : target, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + name + ": " + e.InnerException.Message);
            }
            return true;
        }
    }
}
