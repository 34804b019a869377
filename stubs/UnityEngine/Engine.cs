// Stand-in for the Unity engine's player loop: the host's own entry point, not a Unity API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static string pendingScene;
        internal static string sceneName = "";
        static bool inFrame;

        internal static void Add(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
            if (!go.activeSelf) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                Send(mb, "Awake", null);
        }

        /// <summary>Calls a message handler by name, public or private, with or without its value;
        /// an exception is logged and the caller goes on.</summary>
        internal static void Send(MonoBehaviour target, string methodName, object value)
        {
            for (Type type = target.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
                if (m == null) continue;
                try
                {
                    m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException);
                }
                return;
            }
        }

        /// <summary>Runs one frame over the active scene.</summary>
        public static void RunFrame()
        {
            inFrame = true;
            GUI.BeginFrame();
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && mb.enabled && mb)
                {
                    mb.started = true;
                    Send(mb, "Start", null);
                }
            foreach (MonoBehaviour mb in live)
                if (mb.started && mb.enabled && mb) Send(mb, "Update", null);
            // OnGUI runs once per frame here; Unity can call it several times a frame, once per
            // GUI event.
            foreach (MonoBehaviour mb in Live())
                if (mb.started && mb.enabled) Send(mb, "OnGUI", null);
            inFrame = false;
            EndFrame();
            Input.EndFrame();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) RunFrame();
        }

        static List<MonoBehaviour> Live()
        {
            return objects.Where(g => g && g.activeSelf)
                .SelectMany(g => g.components.OfType<MonoBehaviour>().Where(c => c)).ToList();
        }

        static void EndFrame()
        {
            foreach (Object o in destroyQueue.ToList())
            {
                o.destroyed = true;
                if (o is Component c) c.gameObject.components.Remove(c);
            }
            destroyQueue.Clear();
            objects.RemoveAll(g => g.destroyed);
            if (pendingScene == null) return;
            sceneName = pendingScene;
            pendingScene = null;
            foreach (GameObject g in objects.Where(g => !g.keepOnLoad)) g.destroyed = true;
            objects.RemoveAll(g => g.destroyed);
        }

        /// <summary>
        /// Outside a frame the load happens at once; Unity's LoadScene completes in the next frame.
        /// </summary>
        internal static void RequestLoad(string name)
        {
            pendingScene = name;
            if (!inFrame) EndFrame();
        }

        /// <summary>Clears every object, kept ones too, and names the new empty scene.</summary>
        public static void Reset(string scene)
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear();
            destroyQueue.Clear();
            pendingScene = null;
            sceneName = scene;
            Physics2D.ignored.Clear();
            Input.Clear();
        }
    }
}
