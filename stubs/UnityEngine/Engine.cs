// Stand-in for the Unity engine (not Unity's code): the player loop on a simulated clock, input,
// scenes and the console. Engine is the host's way in; the rest keeps Unity's names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float dt = 0.02f;
        // The host registers a builder for each scene by its name.
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static bool quit;
        static long frames;
        internal static string next;
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static double time => frames / 50.0;

        // Starts the player afresh on the named scene.
        public static void Open(string scene)
        {
            GameObject.all.Clear();
            coroutines.Clear();
            doomed.Clear();
            down.Clear();
            frames = 0;
            quit = false;
            Cursor.visible = true;
            Physics.gravity = new Vector3(0, -9.81f, 0);
            Load(scene);
        }

        // Runs frames for the given time, at least one, holding the key if there is one.
        public static void Run(float seconds, KeyCode? key = null)
        {
            if (key != null)
            {
                held.Add(key.Value);
                down.Add(key.Value);
            }
            for (int i = Math.Max(1, (int)Math.Round(seconds * 50)); i > 0 && !quit; i--)
            {
                Frame();
            }
            held.Clear();
        }

        static void Frame()
        {
            var behaviours = GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours)
            {
                if (b.enabled && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            Each(behaviours, "FixedUpdate");
            Physics.Step();
            Each(behaviours, "Update");
            foreach (var c in coroutines.ToList())
            {
                if (!c.done && time >= c.wake - 1e-6)
                {
                    c.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
            doomed.ForEach(Remove);
            doomed.Clear();
            if (next != null)
            {
                Load(next);
            }
            down.Clear();
            frames++;
        }

        static void Load(string scene)
        {
            GameObject.all.Where(g => !g.kept).ToList().ForEach(Remove);
            Physics.Clear();
            next = null;
            SceneManager.active = scene;
            scenes[scene]();
        }

        static void Remove(GameObject g)
        {
            g.destroyed = true;
            GameObject.all.Remove(g);
            coroutines.RemoveAll(c => c.owner.gameObject == g);
        }

        static void Each(List<MonoBehaviour> behaviours, string message)
        {
            foreach (var b in behaviours)
            {
                if (b.enabled)
                {
                    Send(b, message);
                }
            }
        }

        // Calls the script's method of that name, if it has one, as Unity sends its messages.
        internal static void Send(Component c, string message, object arg = null)
        {
            var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(c, arg == null ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        // An exception in a script is printed, and the frame goes on, as in Unity.
        internal static void Report(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only these keys exist here, numbered from zero, whereas Unity's KeyCode has many more
        /// keys with values of their own, such as 32 for Space.
        /// </summary>
        Space, Escape, R, Q, S, LeftArrow, RightArrow, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.down.Contains(key);
        }

        public static float GetAxisRaw(string axisName)
        {
            // The axis name is ignored, and the arrow keys alone give -1, 0 or 1; Unity reads the
            // named axis from its input settings and throws an ArgumentException for a name that
            // is not set up.
            return (Engine.held.Contains(KeyCode.RightArrow) ? 1 : 0) - (Engine.held.Contains(KeyCode.LeftArrow) ? 1 : 0);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // Here quitting only stops Engine.Run once the frame in progress ends, whereas a Unity
            // player closes the application.
            Engine.quit = true;
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static string active;

        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName))
            {
                Engine.next = sceneName;
            }
            else
            {
                Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded: it is not in the build.");
            }
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }
    }
}
