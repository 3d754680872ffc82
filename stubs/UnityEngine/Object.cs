// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
// The active flag of a GameObject is only held.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool mDestroyed;

		public string name { get; set; }

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.mDestroyed;
			bool bNull = ReferenceEquals(b, null) || b.mDestroyed;
			if (aNull || bNull) { return aNull && bNull; }
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == (o as Object); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Destroys the object at the end of the current frame phase; OnDestroy runs then.</summary>
		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (!ReferenceEquals(go, null)) { go.transform.root.gameObject.mKeep = true; }
		}

		/// <summary>Returns a typed array (T[] boxed as Object[]) of the live components or objects of the type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Objects)
			{
				if (type.IsInstanceOfType(go)) { found.Add(go); }
				foreach (Component c in go.mComponents)
				{
					if (type.IsInstanceOfType(c)) { found.Add(c); }
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) { result.SetValue(found[i], i); }
			return (Object[])result;
		}
	}

	public class Component : Object
	{
		internal GameObject mGameObject;

		public GameObject gameObject { get { return mGameObject; } }
		public Transform transform { get { return mGameObject.transform; } }
		public T GetComponent<T>() where T : Component { return mGameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mStarted;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();
		internal bool mKeep;
		private readonly Transform mTransform;
		private bool mActive = true;

		public GameObject(string name)
		{
			this.name = name;
			mTransform = new Transform();
			mTransform.mGameObject = this;
			mTransform.name = name;
			mComponents.Add(mTransform);
			Engine.Register(this);
		}

		public Transform transform { get { return mTransform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public bool activeSelf { get { return mActive; } }

		public void SetActive(bool value) { mActive = value; }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in mComponents)
			{
				if (c is T) { return (T)c; }
			}
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponentCore(typeof(T)); }

		/// <summary>Unity 4 form: creates the project class of that name.</summary>
		public Component AddComponent(string className)
		{
			Type type = Engine.FindType(className);
			return type == null ? null : AddComponentCore(type);
		}

		private Component AddComponentCore(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.mGameObject = this;
			c.name = name;
			mComponents.Add(c);
			Engine.Send(c, "Awake");
			return c;
		}
	}

	public sealed class Transform : Component
	{
		private Transform mParent;
		internal readonly List<Transform> mChildren = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position, rotation and scale, as in Unity.</summary>
		public Transform parent
		{
			get { return mParent; }
			set
			{
				Vector3 pos = position;
				Quaternion rot = rotation;
				Vector3 scale = lossyScale;
				if (mParent != null) { mParent.mChildren.Remove(this); }
				mParent = value;
				if (mParent != null) { mParent.mChildren.Add(this); }
				position = pos;
				rotation = rot;
				Vector3 ps = mParent == null ? Vector3.one : mParent.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
		}

		public Transform root { get { return mParent == null ? this : mParent.root; } }

		public Vector3 lossyScale
		{
			get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); }
		}

		public Quaternion rotation
		{
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.TransformPoint(localPosition); }
			set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		private static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
	}
}
