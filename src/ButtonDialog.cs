/*
 * Pages through a multi-page dialog. DialogCmp.SetContents calls UpdateButton, which stores the
 * pages and shows the first one. Each later click shows the next page until none are left, and the
 * click after that closes the dialog through the battle UI manager. dialogNum counts the pages not
 * yet shown.
 */
using UnityEngine;

public class ButtonDialog : MonoBehaviour 
{
	private UIWidget spriteOver;
	private UILabel _labelOkay;
	private UILabel _labelDialog;
	private int dialogNum;
	private string[] _dialog = new string[0];
	
	void Awake()
	{
		dialogNum = 0;
		_dialog = new string[0];
		spriteOver = this.transform.FindChild ("spriteOver").GetComponent<UIWidget>();
		_labelDialog = this.transform.parent.FindChild("labelDialog").GetComponent<UILabel>();
		_labelOkay = this.transform.FindChild("labelOkay").GetComponent<UILabel>();
	}
	
	void OnHover (bool isOver)
	{
		if (spriteOver)
		{
			if (isOver)
			{
				SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIHover, 1.0f);
				spriteOver.alpha = 1;
			}
			else
            {
                spriteOver.alpha = 0;
			}
		}
	}
	
	void OnClick()
	{
		// This check runs before the page advances, so the click that reveals the last page does
		// not also close the dialog. With 3 pages, UpdateButton shows [0] and leaves 2. Clicks
		// then show [3-2]=[1], then [2] with the label set to Okay, and the fourth click closes.
		if (dialogNum <= 0)
		{
			BattleManager.battleManager.uiManager.CloseDialog();
		}
		Debug.Log (PlayerSettings.ignoreDialogs);
		if (dialogNum > 0)
		{
			_labelDialog.text = _dialog[_dialog.Length - dialogNum];
			dialogNum--;
			
			if (dialogNum <= 0)
			{
				_labelOkay = this.transform.FindChild("labelOkay").GetComponent<UILabel>();
				// The label switches to "Okay" on the last page.
				_labelOkay.text = "Okay";
			}
		}
	}
	
	public void UpdateButton(string[] dialog)
	{
		dialogNum = dialog.Length;
		_dialog = dialog;
		_labelDialog.text = _dialog[0];
		dialogNum--;
	}
		
}
