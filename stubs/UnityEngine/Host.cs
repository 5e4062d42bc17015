// The host's part of the Unity engine stand-in (not a Unity call): what loading a scene and the
// engine's frame loop do. ClearWorld forgets every object, coroutine and pending destroy; RunFrame
// calls Awake and Start, advances scaled time, resumes coroutines whose wait has run out and
// carries out the frame's Destroy calls. Update is not called.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public double resumeAt;
        }

        static readonly List<Component> components = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<GameObject> destroys = new List<GameObject>();
        static double scaledTime;

        public static void ClearWorld()
        {
            components.Clear();
            coroutines.Clear();
            destroys.Clear();
        }

        public static void RunFrame(float seconds)
        {
            foreach (Component component in components.ToArray())
            {
                if (!component.awoken)
                {
                    component.awoken = true;
                    // Awake waits for the next frame, even for components added while the game
                    // runs and for inactive objects. Unity calls it during AddComponent on an
                    // active object and not at all while the object is inactive.
                    Call(component, "Awake");
                }
            }
            foreach (Component component in components.ToArray())
            {
                if (!component.started)
                {
                    component.started = true;
                    Call(component, "Start");
                }
            }
            scaledTime += seconds * Time.timeScale;
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.owner.gameObject.destroyed)
                {
                    coroutines.Remove(coroutine);
                }
                else if (coroutine.resumeAt <= scaledTime && !Step(coroutine))
                {
                    coroutines.Remove(coroutine);
                }
            }
            foreach (GameObject obj in destroys)
            {
                obj.transform.parent = null;
                Remove(obj);
            }
            destroys.Clear();
        }

        internal static void Add(Component component)
        {
            components.Add(component);
        }

        internal static void Destroy(GameObject obj)
        {
            destroys.Add(obj);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            if (Step(coroutine))
            {
                coroutines.Add(coroutine);
            }
        }

        static bool Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                return false;
            }
            // Only WaitForSeconds is handled. A routine that yields null or another value fails on
            // this cast, whereas Unity resumes it after a frame.
            coroutine.resumeAt = scaledTime + ((WaitForSeconds)coroutine.routine.Current).seconds;
            return true;
        }

        static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            foreach (Component component in obj.components)
            {
                components.Remove(component);
            }
            foreach (Transform child in obj.transform)
            {
                Remove(child.gameObject);
            }
        }

        static void Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}
