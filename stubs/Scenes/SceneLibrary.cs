// Stand-in for the game's two Unity scenes and its prefabs (engine assets, not written as scene
// files): each builds the objects, names, tags, components and inspector links that the scripts look
// up, and nothing decorative. Art is blank: renderers carry a plain material.
using System;
using UnityEngine;

namespace Scenes
{
	public static class SceneLibrary
	{
		public static void BuildScene(string name)
		{
			if (name == "sceneMainMenu") MainMenuScene.Build();
			else if (name == "sceneBattle") BattleScene.Build();
			else throw new ArgumentException("Level '" + name + "' is not in the build.");
		}

		/// <summary>The prefab at a Resources path, or null where the game has no such asset (sounds).</summary>
		public static UnityEngine.Object LoadAsset(string path)
		{
			return Popups.Load(path) ?? Prefabs.Load(path);
		}
	}

	/// <summary>Small builders shared by the scenes and prefabs.</summary>
	static class Make
	{
		public static GameObject Object(string name, GameObject parent = null, string tag = null)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParentLocal(parent.transform);
			if (tag != null) go.tag = tag;
			return go;
		}

		public static GameObject At(this GameObject go, float x, float y, float z)
		{
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		public static GameObject Scaled(this GameObject go, float x, float y, float z)
		{
			go.transform.localScale = new Vector3(x, y, z);
			return go;
		}

		public static GameObject Inactive(this GameObject go)
		{
			go.activeSelfValue = false;
			return go;
		}

		public static UILabel Label(string name, GameObject parent, string text = "")
		{
			UILabel label = Object(name, parent).AddComponent<UILabel>();
			label.text = text;
			return label;
		}

		public static UISprite Sprite(string name, GameObject parent, float alpha = 1f)
		{
			UISprite sprite = Object(name, parent).AddComponent<UISprite>();
			sprite.alpha = alpha;
			return sprite;
		}

		/// <summary>A button sprite with its script; hover buttons carry the hidden highlight they look up.</summary>
		public static T Button<T>(string name, GameObject parent, bool hover = true) where T : Component, new()
		{
			GameObject go = Sprite(name, parent).gameObject;
			if (hover) Sprite("spriteOver", go, 0f);
			return go.AddComponent<T>();
		}

		/// <summary>A checkmark beside its toggle button, as the toggles look it up.</summary>
		public static T Toggle<T>(string name, string button, GameObject parent) where T : Component, new()
		{
			GameObject toggle = Object(name, parent);
			Sprite("spriteCheckMark", toggle);
			return Button<T>(button, toggle, false);
		}

		public static GameObject Mesh(string name, GameObject parent)
		{
			GameObject go = Object(name, parent);
			go.AddComponent<MeshRenderer>();
			return go;
		}

		public static T Trigger<T>(GameObject go) where T : Collider, new()
		{
			T collider = go.AddComponent<T>();
			collider.isTrigger = true;
			return collider;
		}

		public static GameObject Asset(string path) { return (GameObject)Resources.Load(path); }

		/// <summary>The parts both scenes have: the letterbox camera, the UI root and camera, popups and sound.</summary>
		public static GameObject CommonParts()
		{
			Object("cameraLetterbox").AddComponent<Camera>();
			GameObject uiRoot = Object("UI Root").At(0, -1000, 0);
			GameObject uiCamera = Object("Camera", uiRoot);
			uiCamera.AddComponent<Camera>();
			uiCamera.AddComponent<UICamera>();
			Object("PopupManager").AddComponent<PopupManager>();
			GameObject sound = Object("SoundManager");
			sound.AddComponent<AudioSource>();
			sound.AddComponent<SoundManager>();
			return uiCamera;
		}
	}
}
