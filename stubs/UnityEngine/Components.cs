// Stand-in for the Unity engine's built-in components (Camera, colliders and Physics, renderers,
// Light, Animation, GUIText, audio) and the immediate-mode GUI: written from what the game's scripts
// call. Nothing is drawn or played; cameras project, colliders overlap, volumes are kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// The field of view is fixed at 60 degrees and every projection below is perspective, so
		/// orthographicSize changes nothing in this stub, whereas Unity's Camera has a settable
		/// fieldOfView and projects an orthographic camera by its orthographicSize.
		/// </summary>
		const float HalfFieldOfView = 30f;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in World.ActiveObjects())
				{
					Camera cam = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && cam != null && cam.enabled) return cam;
				}
				return null;
			}
		}

		public float aspect { get { return rect.width * Screen.width / (rect.height * Screen.height); } }

		static float TanHalf { get { return (float)Math.Tan(HalfFieldOfView * Math.PI / 180); } }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 v = transform.rotation.Inverse() * (position - transform.position);
			float depth = Math.Abs(v.z) < 1e-5f ? 1e-5f : v.z;
			return new Vector3(0.5f + v.x / (depth * TanHalf * aspect) / 2, 0.5f + v.y / (depth * TanHalf) / 2, v.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 v = new Vector3((position.x - 0.5f) * 2 * position.z * TanHalf * aspect, (position.y - 0.5f) * 2 * position.z * TanHalf, position.z);
			return transform.position + transform.rotation * v;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 viewport = new Vector3((position.x / Screen.width - rect.x) / rect.width, (position.y / Screen.height - rect.y) / rect.height, 1);
			return new Ray(transform.position, ViewportToWorldPoint(viewport) - transform.position);
		}
	}

	/// <summary>World-space shape from position and scale; rotation is ignored.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 HalfSize { get { return Vector3.zero; } }
		internal virtual float Radius { get { return -1; } }

		static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
		internal Vector3 Scale { get { return Abs(transform.lossyScale); } }

		internal bool OverlapsSphere(Vector3 centre, float radius)
		{
			Vector3 p = transform.position;
			if (Radius >= 0) return Vector3.Distance(p, centre) <= Radius + radius;
			Vector3 h = HalfSize;
			Vector3 closest = new Vector3(Mathf.Clamp(centre.x, p.x - h.x, p.x + h.x), Mathf.Clamp(centre.y, p.y - h.y, p.y + h.y), Mathf.Clamp(centre.z, p.z - h.z, p.z + h.z));
			return Vector3.Distance(closest, centre) <= radius;
		}

		internal bool Overlaps(Collider other)
		{
			if (Radius >= 0) return other.OverlapsSphere(transform.position, Radius);
			if (other.Radius >= 0) return OverlapsSphere(other.transform.position, other.Radius);
			Vector3 d = Abs(transform.position - other.transform.position), s = HalfSize + other.HalfSize;
			return d.x <= s.x && d.y <= s.y && d.z <= s.z;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { Vector3 s = Scale; return radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 HalfSize { get { return Vector3.Scale(size, Scale) / 2; } }
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> hits = new List<Collider>();
			foreach (GameObject go in World.ActiveObjects())
				foreach (Component c in go.components)
				{
					Collider collider = c as Collider;
					if (collider != null && collider.enabled && collider.OverlapsSphere(position, radius)) hits.Add(collider);
				}
			return hits.ToArray();
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;

		public Material() { }
		internal Material(Material source)
		{
			color = source.color;
			mainTextureOffset = source.mainTextureOffset;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		/// <summary>The bounds of a unit mesh under this transform's position and scale.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}

		internal override void AfterCopy() { material = new Material(material); }
	}

	public class MeshRenderer : Renderer { }

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// Play does nothing in this stub, while Unity's plays the object's default clip.
		/// </summary>
		public void Play() { }
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
		public Color color = Color.white;
		public Material material = new Material();

		internal override void AfterCopy() { material = new Material(material); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool ignoreListenerVolume;

		/// <summary>Plays nothing: there is no sound device.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public sealed class Event
	{
		public static Event current { get { return new Event { mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) }; } }
		public Vector2 mousePosition;
	}

	/// <summary>Immediate-mode GUI: draws nothing; a button is never pressed.</summary>
	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUILayout
	{
		public static void Label(string text) { }
		public static bool Button(string text) { return false; }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}
}
