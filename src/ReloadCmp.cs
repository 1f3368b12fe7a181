/*
 * Shows a reload bar: hidden at Start, Init reveals it, and a coroutine fills it from 0 to 1 over
 * the player's reload rate in seconds, then hides it.
 */
using UnityEngine;
using System.Collections;

public class ReloadCmp : MonoBehaviour 
{
	private UISprite _spriteReload;
	private float reloadTime;
	
	void Start()
	{
		GetComponent<UIWidget>().alpha = 0;
		_spriteReload = transform.FindChild("spriteReloadBar").GetComponent<UISprite>();
	}
	
	public void Init()
	{
		GetComponent<UIWidget>().alpha = 1;
		reloadTime = GameObject.Find(cConstants.PLAYER).GetComponent<Player>().GetAttribute(cConstants.Attributes.ReloadRate,false);
		StartCoroutine(Reload());
	}
	
	IEnumerator Reload() 
	{
		float t = 0;
		
		while (t < 1)
		{
			_spriteReload.fillAmount = t;
			// With reloadTime 2 at 60 fps each frame adds about 0.0083, so the fill takes about
			// 120 frames.
			t += Time.deltaTime/reloadTime;
            yield return null;
        }
		
		GetComponent<UIWidget>().alpha = 0;
	}
}
