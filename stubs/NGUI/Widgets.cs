// Stand-in for the NGUI widget library: the widgets, tweens and the UI camera that the game's scripts
// use, written from their calls. Nothing is drawn; the host's `show` lists the labels.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public class AnchorPoint
	{
		public int absolute;
	}

	public Color color = Color.white;
	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UIButton : MonoBehaviour { }

public class UIButtonScale : MonoBehaviour { }

/// <summary>Lays its children out in a column.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellHeight = 100f;

	public void Reposition()
	{
		int row = 0;
		foreach (Transform child in transform.children)
			if (!child.destroyed) child.localPosition = new Vector3(0, -cellHeight * row++, 0);
	}
}

/// <summary>Spins about z once every duration seconds while enabled.</summary>
public class TweenRotation : MonoBehaviour
{
	public float duration = 1f;

	void Update()
	{
		if (duration > 0) transform.Rotate(0, 0, -360f * Time.deltaTime / duration);
	}
}

/// <summary>A change of value sends OnChange to its object, as the inspector hook-up does.</summary>
public class UISlider : MonoBehaviour
{
	[SerializeField] float rawValue = 1f;

	public float value
	{
		get { return rawValue; }
		set
		{
			float clamped = Mathf.Clamp01(value);
			if (clamped == rawValue) return;
			rawValue = clamped;
			gameObject.SendMessage("OnChange", null);
		}
	}
}

public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;

	/// <summary>The camera of the first active UI camera.</summary>
	public static Camera mainCamera
	{
		get
		{
			UICamera[] cameras = FindObjectsOfType<UICamera>();
			return cameras.Length > 0 ? cameras[0].camera : null;
		}
	}

	/// <summary>Delivers a UI event to every script of the object.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null) go.SendMessage(funcName, obj);
	}
}
