using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;

namespace Example
{
	/// <summary>The host's commands. Each one that gives input (a tap, a key, the pointer, a slider,
	/// a page message, a load) is followed by one frame, as input reaches the game inside a frame; a tap,
	/// hover, slider or message first runs the Starts that are due, as the engine does before input.</summary>
	public static class Commands
	{
		public static void Run(string line)
		{
			// RemoveEmptyEntries collapses runs of spaces, so "click  buttonOkay   2" still gives
			// three words.
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines starting with # are skipped without any output.
			if (words.Length == 0 || words[0].StartsWith("#")) return;
			try
			{
				// Input returns false only when the first word matches no command.
				if (!Input(words, line)) Engine.Out.WriteLine("unknown command: " + line.Trim());
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				// A missing argument (such as "click" alone) fails on words[1] with
				// IndexOutOfRangeException and lands here. An unknown key name makes Enum.Parse
				// throw ArgumentException, which also lands here.
				Engine.Out.WriteLine("cannot run '" + line.Trim() + "': " + e.Message);
			}
		}

		/// <summary>
		/// The first switch handles the commands that need no extra frame and returns. For the four
		/// target commands it runs Engine.Starts and then falls through to the second switch.
		/// Frames and seconds advance the engine themselves.
		/// </summary>
		static bool Input(string[] words, string line)
		{
			switch (words[0])
			{
				case "frames": Engine.Frames(int.Parse(words[1], CultureInfo.InvariantCulture)); return true;
				case "seconds": Engine.Seconds(float.Parse(words[1], CultureInfo.InvariantCulture)); return true;
				case "show": Show(); return true;
				case "count":
					Engine.Out.WriteLine(words[1] + ": " + GameObject.FindGameObjectsWithTag(words[1]).Length);
					return true;
				// Starts runs before Named looks the target up, even when that lookup then fails.
				case "click": case "hover": case "slide": case "send": Engine.Starts(); break;
			}
			switch (words[0])
			{
				case "click":
				{
					// The optional third word picks the n-th object of that name and defaults to
					// 1, so "click buttonOkay 2" takes the second.
					GameObject target = Named(words[1], words.Length > 2 ? int.Parse(words[2], CultureInfo.InvariantCulture) : 1);
					// Returning here skips Engine.Frame, so a failed lookup advances no frame;
					// Named has already printed why.
					if (target == null) return true;
					Collider collider = target.GetComponent<Collider>();
					// A disabled collider counts as an unresponsive button. An object with no
					// collider at all still gets OnClick.
					if (collider != null && !collider.enabled) Engine.Out.WriteLine(words[1] + " does not respond");
					else UICamera.Notify(target, "OnClick", null);
					break;
				}
				case "hover":
				{
					GameObject target = Named(words[1], 1);
					if (target == null) return true;
					// Any third word other than "on" turns hover off.
					bool on = words[2] == "on";
					// hoveredObject is set before Notify, so OnHover handlers that read it see the
					// new state.
					UICamera.hoveredObject = on ? target : null;
					UICamera.Notify(target, "OnHover", on);
					break;
				}
				case "mouse":
					Engine.Pointer(new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0));
					break;
				case "press": Engine.Button(true); break;
				case "release": Engine.Button(false); break;
				case "aim":
				{
					GameObject target = GameObject.FindGameObjectWithTag(words[1]);
					if (target == null || Camera.main == null)
					{
						Engine.Out.WriteLine("nothing tagged " + words[1] + " to aim at");
						return true;
					}
					Engine.Pointer(Camera.main.WorldToScreenPoint(target.transform.position));
					break;
				}
				case "key": Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1])); break;
				case "slide":
				{
					GameObject target = Named(words[1], 1);
					if (target == null) return true;
					// The UISlider here clamps the value to 0..1 and sends OnChange only when the
					// stored value changes.
					target.GetComponent<UISlider>().value = float.Parse(words[2], CultureInfo.InvariantCulture);
					break;
				}
				case "send":
				{
					GameObject target = Named(words[1], 1);
					if (target == null) return true;
					// Splitting again with a limit of 4 keeps spaces inside the argument: "send
					// panel Show a b" gives the method "Show" and the argument "a b".
					string[] parts = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
					target.SendMessage(parts[2], parts.Length > 3 ? parts[3] : null);
					break;
				}
				case "load": Application.LoadLevel(words[1]); break;
				default: return false;
			}
			Engine.Frame();
			return true;
		}

		/// <summary>The n-th active object of that name, in the order the screen lists them.</summary>
		static GameObject Named(string name, int n)
		{
			// Skip(n - 1) with n = 1 takes the first match; an n of 0 or less also takes the
			// first.
			GameObject found = Engine.Objects().Where(go => go.name == name).Skip(n - 1).FirstOrDefault();
			if (found == null) Engine.Out.WriteLine("no active object named " + name);
			return found;
		}

		/// <summary>Prints the open popups and every visible label, with its alpha where it is faded.</summary>
		static void Show()
		{
			foreach (GameObject go in Engine.Objects())
			{
				Transform parent = go.transform.parent;
				// A popup is a direct child of an object named "Camera" whose name starts with
				// Popup or contains ShopUI.
				if (parent != null && parent.name == "Camera" && (go.name.StartsWith("Popup") || go.name.Contains("ShopUI")))
					Engine.Out.WriteLine("popup " + go.name);
				UILabel label = go.GetComponent<UILabel>();
				GUIText text = go.GetComponent<GUIText>();
				float alpha = Alpha(go.transform);
				// A label prints only when its combined alpha is above zero; below 1 the alpha is
				// appended, so 0.5 prints " (alpha 0.50)".
				if (label != null && alpha > 0)
					Engine.Out.WriteLine(go.name + ": " + label.text + (alpha < 1 ? string.Format(CultureInfo.InvariantCulture, " (alpha {0:F2})", alpha) : ""));
				else if (text != null && text.enabled)
					Engine.Out.WriteLine(go.name + ": " + text.text);
			}
		}

		/// <summary>
		/// Multiplies the widget and panel alphas of the transform and every ancestor: a label at
		/// 0.5 under a panel at 0.4 gives 0.2.
		/// </summary>
		static float Alpha(Transform t)
		{
			float alpha = 1;
			for (; t != null; t = t.parent)
			{
				UIWidget widget = t.GetComponent<UIWidget>();
				UIPanel panel = t.GetComponent<UIPanel>();
				if (widget != null) alpha *= widget.alpha;
				if (panel != null) alpha *= panel.alpha;
			}
			return alpha;
		}
	}
}
