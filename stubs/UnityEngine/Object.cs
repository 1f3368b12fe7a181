// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and the script attributes): written from what the game's scripts call.
// The frame loop that drives them is in Runtime.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	/// <summary>
	/// The required type is ignored here, so AddComponent adds nothing beside the component, unlike
	/// Unity, which adds the required component alongside it.
	/// </summary>
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	/// <summary>A private field that copies take, as a public one.</summary>
	internal sealed class SerializeField : Attribute { }

	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		/// <summary>A destroyed object equals null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return this == (Object)other;
		}
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { World.Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { World.Destroy(obj, t); }
		public static void DestroyObject(Object obj) { World.Destroy(obj, 0); }
		public static void DestroyObject(Object obj, float t) { World.Destroy(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original) { return World.Instantiate(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return World.Instantiate(original, position, rotation);
		}

		/// <summary>
		/// Only components are searched here, so asking for GameObject gives an empty array, while
		/// Unity's returns the active GameObjects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in World.ActiveObjects())
				foreach (Component c in go.components)
					if (c is T) found.Add((T)(object)c);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keepOnLoad;
		/// <summary>A prefab asset: outside the scene, gets no messages and is never found.</summary>
		internal bool isAsset;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			isAsset = World.buildingAssets > 0;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			if (!isAsset) World.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get
			{
				Transform p = transform.parent;
				return activeSelfValue && !destroyed && (p == null || p.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			activeSelfValue = value;
			// Only Awake of components not yet awoken is run here; OnEnable and OnDisable are
			// never sent, whereas Unity sends them as the object is activated and deactivated.
			if (value && !isAsset && World.loading == 0) World.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (!isAsset && World.loading == 0 && activeInHierarchy) World.AwakeComponent(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)(object)c;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public static GameObject Find(string name)
		{
			// Only a whole-name match counts here; Unity's Find also takes a slash-separated
			// hierarchy path.
			foreach (GameObject go in World.ActiveObjects())
				if (go.name == name) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in World.ActiveObjects())
				if (go.tag == tag) found.Add(go);
			return found.ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>Calls the method of that name on every script of this object, as the engine does.</summary>
		public void SendMessage(string methodName, object value)
		{
			// A message that no script on the object handles is dropped silently here, while
			// Unity's SendMessage logs an error unless told not to require a receiver.
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) World.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		internal GameObject gameObject_;
		internal bool awoken;

		public GameObject gameObject { get { return gameObject_; } internal set { gameObject_ = value; } }
		public Transform transform { get { return gameObject_.transform; } }
		public override string name { get { return gameObject_.name; } set { gameObject_.name = value; } }
		public string tag { get { return gameObject_.tag; } set { gameObject_.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObject_.GetComponent<T>(); }
		public Renderer renderer { get { return gameObject_.renderer; } }
		public Camera camera { get { return gameObject_.camera; } }
		public GUIText guiText { get { return gameObject_.guiText; } }
		public Animation animation { get { return gameObject_.animation; } }

		/// <summary>Called once a copy has taken the original's fields (a renderer takes its own material).</summary>
		internal virtual void AfterCopy() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return World.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = World.Call(this, methodName, value) as IEnumerator;
			return routine == null ? null : World.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName) { World.StopCoroutines(this, methodName); }
	}

	public sealed class Transform : Component
	{
		Vector3 localPositionValue;
		Quaternion localRotationValue = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value.Normalised(); } }

		public Transform root { get { return parentValue == null ? this : parentValue.root; } }

		public Vector3 lossyScale
		{
			get { return parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return parentValue == null ? localPositionValue : parentValue.TransformPoint(localPositionValue); }
			set { localPositionValue = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue; }
			set { localRotationValue = parentValue == null ? value.Normalised() : parentValue.rotation.Inverse() * value.Normalised(); }
		}

		/// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
		public Transform parent
		{
			get { return parentValue; }
			set
			{
				if (parentValue == value) return;
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Vector3 worldScale = lossyScale;
				if (parentValue != null) parentValue.children.Remove(this);
				parentValue = value;
				if (value != null) value.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
				localScale = value == null ? worldScale : Divide(worldScale, value.lossyScale);
			}
		}

		internal void SetParentLocal(Transform newParent)
		{
			parentValue = newParent;
			newParent.children.Add(this);
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		internal Vector3 TransformPoint(Vector3 local) { return position + rotation * Vector3.Scale(lossyScale, local); }
		internal Vector3 InverseTransformPoint(Vector3 world) { return Divide(rotation.Inverse() * (world - position), lossyScale); }

		public Transform FindChild(string name)
		{
			// Only direct children are matched, by whole name, here; Unity's lookup also follows a
			// slash-separated path down the hierarchy.
			foreach (Transform child in children)
				if (child.name == name && !child.destroyed) return child;
			return null;
		}

		/// <summary>Moves in this transform's own axes (scale not applied).</summary>
		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Translate(Vector3 translation, Transform relativeTo)
		{
			position += relativeTo == null ? translation : relativeTo.rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotationValue * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero) rotation = Quaternion.LookRotation(direction);
		}
	}
}
