// Stand-in host: the frame loop and the input, contacts and resets that the engine and the
// device would supply. Not a Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator steps;
            public double resumeAt;
            public int frame;
            public bool stopped;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static bool levelLoading;
        internal static double time;
        private static int frameCount;

        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static string OpenedUrl;
        public static bool QuitRequested;
        public static string PrefsFile = "PlayerPrefs.txt";

        public static void Run(float seconds, int fps = 60)
        {
            for (int i = (int)Math.Round(seconds * fps); i > 0; i--)
                Frame(1f / fps);
        }

        public static void Frame(float seconds = 1f / 60f)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (GameObject obj in objects.ToArray())
            {
                foreach (Component part in obj.components.ToArray())
                {
                    if (!obj.activeSelf || obj.destroyed)
                        break;
                    // Awake and OnEnable run only on the next Frame, not at once on creation or
                    // enabling as in Unity.
                    if (!part.awoken)
                    {
                        part.awoken = true;
                        Call(part, "Awake");
                    }
                    if (part.enablePending && Enabled(part))
                    {
                        part.enablePending = false;
                        Call(part, "OnEnable");
                    }
                }
            }
            foreach (string step in new[] { "Start", "Update" })
            {
                foreach (GameObject obj in objects.ToArray())
                {
                    foreach (Component part in obj.components.ToArray())
                    {
                        if (!(part is MonoBehaviour) || !obj.activeSelf || !Enabled(part) || !part.awoken || part.destroyed)
                            continue;
                        if (step == "Start" && !part.started)
                        {
                            part.started = true;
                            Call(part, "Start");
                        }
                        else if (step == "Update" && part.started)
                        {
                            Call(part, "Update");
                        }
                    }
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!routine.stopped && frameCount > routine.frame && time + 1e-6 >= routine.resumeAt)
                    Step(routine);
            }
            routines.RemoveAll(r => r.stopped);
            // Bodies move by velocity times this frame's deltaTime, after Update and coroutines.
            // Unlike Unity's physics, there is no fixed step and no collision.
            foreach (GameObject obj in objects.ToArray())
            {
                Rigidbody2D body = obj.GetComponent<Rigidbody2D>();
                if (obj.activeSelf && body != null)
                    obj.transform.position = obj.transform.position + (Vector3)(body.velocity * Time.deltaTime);
            }
            foreach (Object obj in doomed.ToArray())
                Remove(obj);
            doomed.Clear();
            // Loading a level only removes the objects that are not kept; no scene content is
            // built, unlike Unity.
            if (levelLoading)
            {
                levelLoading = false;
                foreach (GameObject obj in objects.ToArray())
                {
                    if (!obj.kept)
                        Remove(obj);
                }
            }
            objects.RemoveAll(o => o.destroyed);
            Input.EndFrame();
        }

        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            levelLoading = false;
            time = 0;
            frameCount = 0;
            Log.Clear();
            Errors.Clear();
            OpenedUrl = null;
            QuitRequested = false;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Input.Clear();
            PlayerPrefs.DeleteAll();
            File.Delete(PrefsFile);
            Screen.SetResolution(1920, 1080, false);
            Application.loadedLevelName = "";
            AudioListener.volume = 1;
            SystemInfo.operatingSystem = "Android OS 5.1.1 / API-22";
            Social.Active = null;
            Random.InitState(0);
        }

        // Takes a prefab out of the scene: it neither runs nor is found, and Instantiate copies it.
        public static GameObject Asset(GameObject prefab)
        {
            objects.Remove(prefab);
            return prefab;
        }

        public static void Press(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            Input.held = true;
            Input.down = true;
        }

        public static void Release()
        {
            Input.held = false;
            Input.up = true;
        }

        public static void Touch(TouchPhase phase, Vector2 position)
        {
            Input.touch = new Touch { phase = phase, position = position };
            Input.touchCount = 1;
        }

        public static void Key(KeyCode key)
        {
            Input.keys.Add(key);
        }

        public static void Print(string text)
        {
            Console.WriteLine(text);
            Log.Add(text);
        }

        internal static void Fail(string text)
        {
            Print("Error: " + text);
            Errors.Add(text);
        }

        internal static void LoadLevel()
        {
            levelLoading = true;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == name)
                        return method;
                }
            }
            return null;
        }

        private static void Call(Component part, string name)
        {
            MethodInfo method = FindMethod(part.GetType(), name);
            if (method != null)
                Call(part, method, null);
        }

        internal static object Call(Component part, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(part, args);
            }
            catch (TargetInvocationException e)
            {
                Fail(e.InnerException.ToString());
                return null;
            }
        }

        internal static void Begin(MonoBehaviour owner, string name, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, name = name, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        internal static void StopRoutines(Component owner, string name = null)
        {
            foreach (Routine routine in routines)
            {
                if (routine.owner == (object)owner && (name == null || routine.name == name))
                    routine.stopped = true;
            }
        }

        private static bool Enabled(Component part)
        {
            return !(part is Behaviour) || ((Behaviour)part).enabled;
        }

        private static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.steps.MoveNext();
            }
            catch (Exception e)
            {
                Fail(e.ToString());
                more = false;
            }
            if (!more)
            {
                routine.stopped = true;
                return;
            }
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
            routine.frame = frameCount;
        }

        /// <summary>
        /// No OnDisable or OnDestroy is sent to destroyed components here, unlike Unity.
        /// </summary>
        private static void Remove(Object obj)
        {
            Component part = obj as Component;
            if (part is not null)
                part.gameObject.components.Remove(part);
            foreach (Component each in obj is GameObject ? ((GameObject)obj).components.ToArray() : new[] { part })
            {
                each.destroyed = true;
                StopRoutines(each);
            }
            obj.destroyed = true;
        }
    }
}
