// Host side of the Unity stand-in: what the Unity player does around the scripts. It runs frames
// (Start, Update, coroutines, LateUpdate, OnPostRender, delayed destroys), takes mouse, touch and
// click input, resets the scene, and dumps a part of the scene as text. Not Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class StandIn
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wakeTime;
        }

        internal static readonly List<GameObject> sObjects = new List<GameObject>();
        static readonly List<Routine> sRoutines = new List<Routine>();
        static readonly List<KeyValuePair<Object, float>> sDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> sMessages = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>
        /// An empty scene at time 0, with no input, full time scale, the editor platform and
        /// quality level 0.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in sObjects)
            {
                go.mDestroyed = true;
                go.mComponents.ForEach(c => c.mDestroyed = true);
            }
            sObjects.Clear();
            sRoutines.Clear();
            sDestroys.Clear();
            Time.timeScale = 1f;
            Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0f;
            Input.sHeld = Input.sDown = Input.sUp = false;
            Input.sTouches = new Touch[0];
            Application.platform = RuntimePlatform.WindowsEditor;
            QualitySettings.SetQualityLevel(0);
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            // Coroutines started during this frame first resume in the next one.
            Routine[] routines = sRoutines.ToArray();

            foreach (MonoBehaviour behaviour in Running())
            {
                if (!behaviour.mStarted)
                {
                    behaviour.mStarted = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Running().Where(b => b.mStarted))
                Send(behaviour, "Update");
            foreach (Routine routine in routines)
            {
                if (Time.time >= routine.wakeTime)
                    Step(routine);
            }
            foreach (MonoBehaviour behaviour in Running().Where(b => b.mStarted))
                Send(behaviour, "LateUpdate");
            foreach (MonoBehaviour behaviour in Running().Where(b => b.mStarted && b.GetComponent<Camera>() != null))
                Send(behaviour, "OnPostRender");
            foreach (var due in sDestroys.Where(d => d.Value <= Time.time).ToArray())
            {
                sDestroys.Remove(due);
                Object.Destroy(due.Key);
            }
            Input.sDown = Input.sUp = false;
        }

        /// <summary>
        /// The mouse (button 0) at a screen point, held or not; a change of held is a press or a
        /// release for the next frame.
        /// </summary>
        public static void Mouse(float x, float y, bool held)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.sDown |= held && !Input.sHeld;
            Input.sUp |= !held && Input.sHeld;
            Input.sHeld = held;
        }

        public static void Touches(params Touch[] touches)
        {
            Input.sTouches = touches;
        }

        /// <summary>
        /// Every click handler on an active object, except disabled behaviours; all of them run even
        /// when one destroys the object, as Unity destroys at the end of the frame.
        /// </summary>
        public static void Click(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component component in go.mComponents.ToArray())
            {
                if (component is IPointerClickHandler handler && !(component is Behaviour behaviour && !behaviour.enabled))
                    handler.OnPointerClick(new PointerEventData());
            }
        }

        /// <summary>
        /// The active objects under root, one a line, with their text, sprite, slider value and
        /// canvas sorting override.
        /// </summary>
        public static string Dump(Transform root)
        {
            var text = new StringBuilder();
            Dump(root, 0, text);
            return text.ToString();
        }

        static void Dump(Transform node, int depth, StringBuilder text)
        {
            GameObject go = node.gameObject;
            if (!go.activeSelf)
                return;
            text.Append(' ', depth * 2).Append(go.name);
            if (go.GetComponent<Text>() != null)
                text.Append(" text=\"").Append(go.GetComponent<Text>().text).Append('"');
            if (go.GetComponent<Image>() != null && go.GetComponent<Image>().sprite != null)
                text.Append(" sprite=").Append(go.GetComponent<Image>().sprite.name);
            if (go.GetComponent<Slider>() != null)
                text.Append(" slider=").Append(go.GetComponent<Slider>().value.ToString("0.##"));
            if (go.GetComponent<Canvas>() != null && go.GetComponent<Canvas>().overrideSorting)
                text.Append(" sorting=").Append(go.GetComponent<Canvas>().sortingOrder);
            text.AppendLine();
            foreach (Transform child in node.mChildren)
                Dump(child, depth + 1, text);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            sRoutines.Add(routine);
            Step(routine);
            return new Coroutine();
        }

        static void Step(Routine routine)
        {
            if (routine.owner == null || !routine.body.MoveNext())
            {
                sRoutines.Remove(routine);
                return;
            }
            var wait = routine.body.Current as WaitForSeconds;
            routine.wakeTime = wait == null ? 0f : Time.time + wait.mSeconds;
        }

        internal static void DestroyLater(Object obj, float time)
        {
            sDestroys.Add(new KeyValuePair<Object, float>(obj, time));
        }

        static List<MonoBehaviour> Running()
        {
            return sObjects.Where(go => go.activeInHierarchy).SelectMany(go => go.mComponents.OfType<MonoBehaviour>())
                .Where(b => b.enabled && !b.mDestroyed).ToList();
        }

        /// <summary>
        /// Calls a message method (private or inherited too) with no argument or one, if the
        /// component has it.
        /// </summary>
        internal static void Send(Component component, string methodName, params object[] args)
        {
            var key = (component.GetType(), methodName, args.Length);
            if (!sMessages.TryGetValue(key, out MethodInfo method))
            {
                for (Type type = key.Item1; method == null && type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                sMessages[key] = method;
            }
            if (method != null && component is MonoBehaviour)
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
