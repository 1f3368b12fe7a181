/*
 * Shows repair status in three states: Off hides the widget, On shows it at quarter alpha, and
 * Repairing shows it fully with the icon's rotation tween running. SwitchState needs Awake to have
 * cached the sprite first.
 */
using UnityEngine;

public class RepairCmp : MonoBehaviour
{
	private UISprite _spriteRepair;

	public State currentState;
	
	void Awake()
	{
		_spriteRepair = transform.FindChild("spriteRepair").GetComponent<UISprite>();
	}
	
	public void SwitchState(State state)
	{
		currentState = state;
		
		switch (currentState)
		{
			case State.Off:
				GetComponent<UIWidget>().alpha = 0;
				_spriteRepair.GetComponent<TweenRotation>().enabled = false;
				break;

			case State.On:
				GetComponent<UIWidget>().alpha = .25f;
				_spriteRepair.GetComponent<TweenRotation>().enabled = false;
				break;

			case State.Repairing:
				GetComponent<UIWidget>().alpha = 1;
				_spriteRepair.GetComponent<TweenRotation>().enabled = true;
				break;
		} 
	}

	public enum State
	{
		Off,     //alpha 0
		On,      //alpha 25%
		Repairing//alpha 100%
	}
}
