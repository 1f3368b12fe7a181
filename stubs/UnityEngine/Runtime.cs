// Stand-in for the Unity engine's player loop and its static services (Time, Input, Screen,
// Application, Resources, PlayerPrefs, Debug, coroutines): a frame loop with a fixed 1/60 s step
// that calls the scripts' messages by name. Engine (namespace UnityEngine.Hosting) is what the
// console host drives; the scenes it loads are built by stubs/Scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
	/// <summary>
	/// No FixedUpdate runs in this stub, and a yielded WaitForFixedUpdate resumes as a plain
	/// next-frame wait, whereas Unity resumes it after the next physics step.
	/// </summary>
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { NextFrame, Seconds, EndOfFrame, Other }
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal string methodName;
		internal bool done;
		internal Wait wait;
		internal float resumeAt;
		internal int yieldFrame;
		internal Coroutine waitingOn;
	}

	public sealed class AsyncOperation : YieldInstruction
	{
		internal string level;
		internal bool loadQueued;
		public bool allowSceneActivation = true;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public enum KeyCode { Alpha0, Alpha1, Alpha2, Alpha4, B, C, DownArrow, Equals, G, K, LeftArrow, Minus, P, Q, R, RightArrow, S, UpArrow, X, Z }

	public static class Time
	{
		/// <summary>
		/// Every frame lasts 1/60 s here and Application.targetFrameRate has no effect, whereas in
		/// Unity deltaTime is the real time of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
		/// <summary>
		/// timeScale is fixed at 1 and has no setter here, so a script cannot pause or slow time as
		/// it can in Unity.
		/// </summary>
		public static float timeScale { get { return 1f; } }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		internal static float levelLoadTime;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
	}

	public static class Input
	{
		internal static bool buttonHeld, buttonDown;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only the left button (0) is ever held or pressed here; Unity also reports buttons 1 and
		/// 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && buttonHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is always 768 by 1024 pixels here, whereas Unity reports the real window
		/// size.
		/// </summary>
		public static int width { get { return 768; } }
		public static int height { get { return 1024; } }
		public static bool showCursor { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message) { World.Print(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { World.Print("Error: " + message); }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { World.pendingLevel = name; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation { level = name };
			World.loads.Add(operation);
			return operation;
		}

		/// <summary>The browser is not rebuilt: the address is printed.</summary>
		public static void OpenURL(string url) { World.Print("OpenURL: " + url); }

		/// <summary>The hosting web page is not rebuilt: the call is printed.</summary>
		public static void ExternalCall(string functionName, params object[] args)
		{
			World.Print("ExternalCall: " + functionName + "(" + string.Join(", ", args.Select(Quote)) + ")");
		}

		public static void ExternalEval(string script) { World.Print("ExternalEval: " + script); }

		static string Quote(object arg)
		{
			if (arg is string) return "\"" + arg + "\"";
			return Convert.ToString(arg, CultureInfo.InvariantCulture);
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>A prefab from stubs/Scenes, or null where no asset exists (sounds among them).</summary>
		public static Object Load(string path)
		{
			Object asset;
			if (!loaded.TryGetValue(path, out asset))
			{
				World.buildingAssets++;
				try { asset = Scenes.SceneLibrary.LoadAsset(path); }
				finally { World.buildingAssets--; }
				loaded[path] = asset;
			}
			return asset;
		}

		internal static void Clear() { loaded.Clear(); }
	}

	/// <summary>Kept in a file in the working directory, so that a later start reads them back.</summary>
	public static class PlayerPrefs
	{
		internal const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) Reload();
				return values;
			}
		}

		internal static void Reload()
		{
			values = new Dictionary<string, object>();
			if (!File.Exists(FileName)) return;
			foreach (string line in File.ReadAllLines(FileName))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string text = Uri.UnescapeDataString(parts[2]);
				if (parts[0] == "int") values[parts[1]] = int.Parse(text, CultureInfo.InvariantCulture);
				else if (parts[0] == "float") values[parts[1]] = float.Parse(text, CultureInfo.InvariantCulture);
				else values[parts[1]] = text;
			}
		}

		static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(pair =>
				(pair.Value is int ? "int" : pair.Value is float ? "float" : "string") + "\t" + pair.Key + "\t" +
				Uri.EscapeDataString(Convert.ToString(pair.Value, CultureInfo.InvariantCulture))));
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			// Each set rewrites the whole file at once, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save is called or the player quits.
			Save();
		}

		static T Get<T>(string key, T fallback)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is T ? (T)value : fallback;
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, string.Empty); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}
	}

	/// <summary>The objects of the running scene and the frame loop over them.</summary>
	internal static class World
	{
		internal static int buildingAssets;
		internal static int loading;
		internal static string pendingLevel;
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static TextWriter output = Console.Out;
		internal static int exceptions;

		static List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static HashSet<long> contacts = new HashSet<long>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		internal static void Print(string line) { output.WriteLine(line); }

		internal static void Register(GameObject go) { objects.Add(go); }

		/// <summary>Active scene objects in creation order; objects made while this runs are included.</summary>
		internal static IEnumerable<GameObject> ActiveObjects()
		{
			for (int i = 0; i < objects.Count; i++)
				if (!objects[i].destroyed && objects[i].activeInHierarchy) yield return objects[i];
		}

		/// <summary>Active objects in hierarchy order, as the screen lists them.</summary>
		internal static IEnumerable<GameObject> HierarchyOrder()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null)
					foreach (GameObject inTree in Tree(go))
						if (inTree.activeInHierarchy) yield return inTree;
		}

		static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Tree(child.gameObject)) yield return go;
		}

		#region Messages
		static MethodInfo Method(Type type, string name, bool withArgument)
		{
			var key = (type, name, withArgument);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				MethodInfo[] candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
				found = candidates.FirstOrDefault(m => m.GetParameters().Length == (withArgument ? 1 : 0)) ?? candidates.FirstOrDefault();
			}
			methods[key] = found;
			return found;
		}

		internal static bool Has(Component c, string name) { return Method(c.GetType(), name, false) != null; }

		/// <summary>Calls a script's method by name; what it throws is printed and counted, and the frame goes on.</summary>
		internal static object Call(Component c, string name, object argument)
		{
			MethodInfo method = Method(c.GetType(), name, argument != null);
			if (method == null) return null;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new object[] { argument ?? parameters[0].DefaultValue };
			if (args != null && args[0] == DBNull.Value) args[0] = null;
			try
			{
				return method.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, c.GetType().Name + "." + name);
				return null;
			}
			catch (ArgumentException e)
			{
				Report(e, c.GetType().Name + "." + name);
				return null;
			}
		}

		internal static void Report(Exception e, string where)
		{
			exceptions++;
			string at = (e.StackTrace ?? string.Empty).Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0) ?? string.Empty;
			Print(e.GetType().Name + ": " + e.Message + " (in " + where + ") " + at);
		}

		internal static void AwakeComponent(Component c)
		{
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			MonoBehaviour behaviour = c as MonoBehaviour;
			if (behaviour == null) return;
			pendingStarts.Add(behaviour);
			Call(behaviour, "Awake", null);
		}

		/// <summary>Awakes every component of the active part of this tree that has not yet awoken.</summary>
		internal static void AwakeTree(GameObject root)
		{
			foreach (GameObject go in Tree(root).ToArray())
				foreach (Component c in go.components.ToArray())
					if (go.activeInHierarchy && !go.isAsset) AwakeComponent(c);
		}

		static void Broadcast(string message)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour behaviour = c as MonoBehaviour;
					if (behaviour != null && behaviour.started && behaviour.enabled && !behaviour.destroyed && go.activeInHierarchy && Has(behaviour, message))
						Call(behaviour, message, null);
				}
			}
		}
		#endregion

		#region Coroutines
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine coroutine = new Coroutine { routine = routine, owner = owner, methodName = methodName };
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == (object)owner && c.methodName == methodName) c.done = true;
		}

		static void Step(Coroutine c)
		{
			if (c.done) return;
			if (Object.IsNull(c.owner))
			{
				c.done = true;
				return;
			}
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e, "coroutine of " + c.owner.GetType().Name);
				more = false;
			}
			c.yieldFrame = Time.frameCount;
			c.waitingOn = null;
			if (!more)
			{
				c.done = true;
				foreach (Coroutine waiting in coroutines.ToArray())
					if (waiting.waitingOn == c) Step(waiting);
				return;
			}
			object current = c.routine.Current;
			WaitForSeconds seconds = current as WaitForSeconds;
			Coroutine other = current as Coroutine;
			if (seconds != null && seconds.seconds > 0)
			{
				c.wait = Coroutine.Wait.Seconds;
				c.resumeAt = Time.time + seconds.seconds;
			}
			else if (current is WaitForEndOfFrame) c.wait = Coroutine.Wait.EndOfFrame;
			else if (other != null && !other.done)
			{
				c.wait = Coroutine.Wait.Other;
				c.waitingOn = other;
			}
			else c.wait = Coroutine.Wait.NextFrame;
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (Object.IsNull(c.owner)) c.done = true;
				else if (endOfFrame ? c.wait == Coroutine.Wait.EndOfFrame :
					c.yieldFrame < Time.frameCount && (c.wait == Coroutine.Wait.NextFrame || (c.wait == Coroutine.Wait.Seconds && Time.time >= c.resumeAt)))
					Step(c);
			}
			coroutines = coroutines.Where(c => !c.done).ToList();
		}
		#endregion

		#region Physics
		static void Triggers()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go.components)
					if (c is Collider && ((Collider)c).enabled) colliders.Add((Collider)c);
			HashSet<long> now = new HashSet<long>();
			List<KeyValuePair<Collider, Collider>> entered = new List<KeyValuePair<Collider, Collider>>();
			List<KeyValuePair<Collider, Collider>> staying = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// A pair counts here with no Rigidbody on either object, whereas Unity sends
					// trigger messages only when at least one of the two carries a Rigidbody.
					if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
					long key = Math.Min(a.id, b.id) * 1000000000L + Math.Max(a.id, b.id);
					now.Add(key);
					(contacts.Contains(key) ? staying : entered).Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			// A pair that stops overlapping simply drops out of contacts: no OnTriggerExit is ever
			// sent here, unlike Unity.
			contacts = now;
			foreach (KeyValuePair<Collider, Collider> pair in entered)
			{
				pair.Key.gameObject.SendMessage("OnTriggerEnter", pair.Value);
				pair.Value.gameObject.SendMessage("OnTriggerEnter", pair.Key);
			}
			foreach (KeyValuePair<Collider, Collider> pair in staying)
			{
				pair.Key.gameObject.SendMessage("OnTriggerStay", pair.Value);
				pair.Value.gameObject.SendMessage("OnTriggerStay", pair.Key);
			}
		}
		#endregion

		#region Objects
		internal static void Destroy(Object obj, float delay)
		{
			if (Object.IsNull(obj)) return;
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		/// <summary>
		/// No OnDestroy or OnDisable message is sent here when an object or component is removed,
		/// unlike Unity.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj)) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				if (c is Transform) return;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			Transform parent = go.transform.parent;
			if (parent != null) parent.children.Remove(go.transform);
			foreach (GameObject inTree in Tree(go).ToArray())
			{
				inTree.destroyed = true;
				foreach (Component c in inTree.components) c.destroyed = true;
			}
		}

		static void DestroyDue()
		{
			foreach (KeyValuePair<Object, float> pending in pendingDestroys.ToArray())
				if (pending.Value <= Time.time)
				{
					pendingDestroys.Remove(pending);
					DestroyNow(pending.Key);
				}
			objects = objects.Where(go => !go.destroyed).ToList();
		}

		/// <summary>Copies an object with its children and components; the copy is awoken once it is whole.</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject;
			// Only a GameObject can be copied here, and passing a component throws, while Unity
			// copies that component's object and returns the copied component.
			if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy;
			loading++;
			try
			{
				copy = CopyTree(source, null, map);
				foreach (KeyValuePair<Object, Object> pair in map.ToArray())
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			finally { loading--; }
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			if (copy.activeSelf && loading == 0) AwakeTree(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.activeSelfValue = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.SetParentLocal(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component made = (Component)Activator.CreateInstance(c.GetType(), true);
				made.gameObject = copy;
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children)
				if (!child.destroyed) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>The copy keeps its field initialisers and takes the original's public fields.</summary>
		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			// Public fields marked NonSerialized and readonly fields are copied here too, and a
			// field of a plain Serializable class keeps the copy's own initial value; Unity's
			// serialisation skips the first two kinds and copies the third.
			for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && Copyable(field.FieldType))
						field.SetValue(copy, Remap(field.GetValue(source), map));
			copy.AfterCopy();
		}

		static bool Copyable(Type type)
		{
			if (type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type)) return true;
			if (type.IsArray) return Copyable(type.GetElementType());
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && Copyable(type.GetGenericArguments()[0]);
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object unityObject = value as Object;
			if (unityObject != null)
			{
				Object mapped;
				return map.TryGetValue(unityObject, out mapped) ? mapped : value;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		internal static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			objects = objects.Where(go => !go.destroyed).ToList();
			loads.Clear();
			pendingLevel = null;
			Application.loadedLevelName = name;
			Time.levelLoadTime = Time.time;
			int before = objects.Count;
			loading++;
			try { Scenes.SceneLibrary.BuildScene(name); }
			finally { loading--; }
			foreach (GameObject go in objects.Skip(before).ToArray())
				if (go.transform.parent == null) AwakeTree(go);
		}
		#endregion

		/// <summary>Runs the Start of every enabled, active behaviour that has not had it.</summary>
		internal static void Starts()
		{
			foreach (MonoBehaviour behaviour in pendingStarts.ToArray())
			{
				if (behaviour.destroyed) pendingStarts.Remove(behaviour);
				else if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				{
					pendingStarts.Remove(behaviour);
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
		}

		/// <summary>One frame: starts, triggers, Update, coroutines, LateUpdate, OnGUI, end of frame, destroys, a level load.</summary>
		internal static void Frame()
		{
			Time.frameCount++;
			Time.time = (Time.frameCount - 1) * Time.deltaTime;
			Starts();
			Triggers();
			Broadcast("Update");
			ResumeCoroutines(false);
			Broadcast("LateUpdate");
			// OnGUI is sent once a frame here, whereas Unity calls it once per GUI event, which is
			// at least a layout and a repaint pass each frame.
			Broadcast("OnGUI");
			ResumeCoroutines(true);
			DestroyDue();

			foreach (AsyncOperation operation in loads.ToArray())
			{
				// Progress rises by 0.1 a frame up to 0.9, and the next frame with
				// allowSceneActivation set queues the load, so the timing is fixed in frames here
				// rather than set by the loading work as in Unity.
				if (operation.progress < 0.9f) operation.progress = Math.Min(0.9f, operation.progress + 0.1f);
				else if (operation.allowSceneActivation) operation.loadQueued = true;
			}
			AsyncOperation ready = loads.FirstOrDefault(o => o.loadQueued);
			if (ready != null)
			{
				LoadScene(ready.level);
				ready.progress = 1;
				ready.isDone = true;
			}
			else if (pendingLevel != null) LoadScene(pendingLevel);

			Input.buttonDown = false;
			Input.keysDown.Clear();
		}

		internal static void Reset()
		{
			foreach (GameObject go in objects) DestroyNow(go);
			objects = new List<GameObject>();
			pendingStarts.Clear();
			coroutines = new List<Coroutine>();
			pendingDestroys.Clear();
			contacts = new HashSet<long>();
			loads.Clear();
			pendingLevel = null;
			exceptions = 0;
			Time.frameCount = 0;
			Time.time = 0;
			Time.levelLoadTime = 0;
			Input.buttonHeld = Input.buttonDown = false;
			Input.keysDown.Clear();
			Input.mousePosition = Vector3.zero;
			Random.source = new System.Random(Random.Seed);
			Resources.Clear();
			PlayerPrefs.Reload();
		}
	}
}

namespace UnityEngine.Hosting
{
	/// <summary>What the console host drives: start a scene, run frames, feed input.</summary>
	public static class Engine
	{
		public static TextWriter Out { get { return World.output; } set { World.output = value; } }

		/// <summary>How many exceptions the scripts have thrown since the start.</summary>
		public static int Exceptions { get { return World.exceptions; } }

		/// <summary>Clears everything (kept objects too), reads PlayerPrefs back and loads the scene.</summary>
		public static void Start(string scene)
		{
			World.Reset();
			UICamera.hoveredObject = null;
			World.LoadScene(scene);
		}

		public static void Frame() { World.Frame(); }

		/// <summary>Runs every Start that is due, as the engine does before a frame's input reaches the scripts.</summary>
		public static void Starts() { World.Starts(); }

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) World.Frame();
		}

		public static void Seconds(float seconds) { Frames((int)Math.Round(seconds * 60)); }

		public static void Pointer(Vector3 screenPosition) { Input.mousePosition = screenPosition; }

		public static void Button(bool held)
		{
			Input.buttonDown = held && !Input.buttonHeld;
			Input.buttonHeld = held;
		}

		public static void Key(KeyCode key) { Input.keysDown.Add(key); }

		/// <summary>Active objects in hierarchy order.</summary>
		public static IEnumerable<GameObject> Objects() { return World.HierarchyOrder(); }
	}
}
