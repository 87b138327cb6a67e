// Stand-in for the Unity engine (the host, not rebuilt): objects, game objects, components,
// behaviours and transforms, with only the members the game's scripts call. Every transform is a
// RectTransform and a position is its parent's plus its local one (no rotation or scale).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool mDestroyed;

        public virtual string name { get; set; }
        public HideFlags hideFlags;

        static bool Alive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.mDestroyed;
        }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            return Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return Alive(o);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Destroys at once, or after t seconds of game time.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (!Alive(obj))
                return;
            // With no delay the object is destroyed at once, while Unity delays the actual
            // destruction until after the current Update loop.
            if (t > 0f)
                StandIn.DestroyLater(obj, Time.time + t);
            else
                obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            mDestroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Copy();
        }

        internal virtual Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActive = true;
        internal bool mAsset;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            mComponents.Add(new RectTransform { mGameObject = this });
            StandIn.sObjects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)mComponents[0]; } }
        public bool activeSelf { get { return mActive; } }

        /// <summary>
        /// A loaded prefab (an asset) is never active in the scene.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return mActive && !mAsset && !mDestroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: no OnEnable or OnDisable is sent, as Unity does when an
            // object is activated or deactivated.
            mActive = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.mGameObject = this;
            mComponents.Add(component);
            StandIn.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return mComponents.FirstOrDefault(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return mComponents.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>
        /// Inactive children are searched too, whereas Unity's overload without includeInactive
        /// skips components on inactive objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            return GetComponents<T>().Concat(transform.mChildren.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var component in mComponents.ToArray())
                StandIn.Send(component, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Only a plain name is matched; Unity also treats a name containing '/' as a path
            // through the hierarchy.
            return StandIn.sObjects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            foreach (var child in transform.mChildren.ToArray())
                child.gameObject.DestroyNow();
            foreach (var component in mComponents)
            {
                StandIn.Send(component, "OnDestroy");
                component.mDestroyed = true;
            }
            transform.SetParent(null);
            StandIn.sObjects.Remove(this);
        }

        /// <summary>
        /// Copies the object with its children and components. As Unity does, a copied component is
        /// a new instance that takes the public fields of its original; a field that points into the
        /// copied hierarchy points to the copy, and a reference to other objects (not Unity objects)
        /// is not taken.
        /// </summary>
        internal override Object Copy()
        {
            var copies = new Dictionary<Object, Object>();
            GameObject copy = CopyUnder(null, copies);
            foreach (var pair in copies.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    object value = field.GetValue(pair.Key);
                    if (value is Object original && copies.TryGetValue(original, out Object mapped))
                        value = mapped;
                    else if (value != null && !(value is Object) && !(value is string) && !field.FieldType.IsValueType)
                        continue;
                    field.SetValue(pair.Value, value);
                }
            }
            return copy;
        }

        GameObject CopyUnder(Transform parent, Dictionary<Object, Object> copies)
        {
            // The copy keeps the original's name, whereas Unity appends "(Clone)" to the name of
            // an instantiated object.
            var copy = new GameObject(name) { tag = tag, layer = layer, mActive = mActive };
            copies[this] = copy;
            copies[transform] = copy.transform;
            copy.transform.CopyLocal(transform);
            copy.transform.SetParent(parent, false);
            foreach (var component in mComponents.Skip(1))
            {
                var clone = (Component)Activator.CreateInstance(component.GetType(), true);
                clone.mGameObject = copy;
                copy.mComponents.Add(clone);
                copies[component] = clone;
            }
            foreach (var child in transform.mChildren)
                child.gameObject.CopyUnder(copy.transform, copies);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject mGameObject;

        public override string name
        {
            get { return mGameObject.name; }
            set { mGameObject.name = value; }
        }

        public GameObject gameObject { get { return mGameObject; } }
        public Transform transform { get { return mGameObject.transform; } }

        public bool CompareTag(string tag)
        {
            return mGameObject.tag == tag;
        }

        public T GetComponent<T>()
        {
            return mGameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool mStarted;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StandIn.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value); }
        }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + localPosition; }
            set { localPosition = mParent == null ? value : value - mParent.position; }
        }

        public Vector3 eulerAngles
        {
            // Angles are summed per axis; Unity composes the parent's rotation with the local one
            // instead.
            get { return mParent == null ? localEulerAngles : mParent.eulerAngles + localEulerAngles; }
            set { localEulerAngles = mParent == null ? value : value - mParent.eulerAngles; }
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 world = position;
            Vector3 worldAngles = eulerAngles;
            if (mParent != null)
                mParent.mChildren.Remove(this);
            mParent = newParent;
            if (newParent != null)
                newParent.mChildren.Add(this);
            if (worldPositionStays)
            {
                position = world;
                eulerAngles = worldAngles;
            }
        }

        /// <summary>
        /// Walks "a/b/c" down the children by name.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.mChildren.FirstOrDefault(c => c.name == part);
                if (current == null)
                    return null;
            }
            return current;
        }

        public void LookAt(Vector3 target)
        {
            Vector3 dir = target - position;
            float yaw = (float)(Math.Atan2(dir.x, dir.z) * 180 / Math.PI);
            float pitch = dir.magnitude == 0 ? 0 : (float)(-Math.Asin(dir.y / dir.magnitude) * 180 / Math.PI);
            eulerAngles = new Vector3(pitch, yaw, 0);
        }

        internal virtual void CopyLocal(Transform source)
        {
            localPosition = source.localPosition;
            localEulerAngles = source.localEulerAngles;
            localScale = source.localScale;
            localRotation = source.localRotation;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect
        {
            // The rect is centred as if the pivot were always (0.5, 0.5); Unity offsets it by the
            // RectTransform's pivot.
            get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
        }

        internal override void CopyLocal(Transform source)
        {
            base.CopyLocal(source);
            sizeDelta = ((RectTransform)source).sizeDelta;
        }
    }
}
