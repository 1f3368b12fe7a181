/*
 * Fills a dialog panel. SetContents shows the first page and replaces the icon and background
 * sprites only when names are given. It labels the button Next or Okay by page count, passes all
 * pages to ButtonDialog for paging and plays the popup sound.
 */
using UnityEngine;
using ZalriRel;

public class DialogCmp : MonoBehaviour 
{
	private UILabel _labelDialog;
    private UILabel _labelButton;
	private UISprite _spriteIcon;
	private UISprite _spriteBG;
	private ButtonDialog _buttonDialog;
	
	void Awake ()
    {
		_labelDialog = transform.FindChild("labelDialog").GetComponent<UILabel>();
		_spriteIcon = transform.FindChild("spriteIcon").GetComponent<UISprite>();
        _spriteBG = transform.FindChild("spriteBG").GetComponent<UISprite>();
		_buttonDialog = transform.FindChild("buttonOkay").GetComponent<ButtonDialog>();
        _labelButton = _buttonDialog.transform.FindChild("labelOkay").GetComponent<UILabel>();
	}

	public void SetContents(string[] dialog, string spriteIcon = "", string spriteBG = "")
	{
		// dialog needs at least one entry, since index 0 is read unconditionally here and again in
		// UpdateButton.
		_labelDialog.text = dialog[0];
        if (spriteIcon != string.Empty)
            _spriteIcon.spriteName = spriteIcon;
        if (spriteBG != string.Empty)
            _spriteBG.spriteName = spriteBG;

		if (dialog.Length > 1)
		{
			_labelButton.text = "Next";
		}
		else
		{
			_labelButton.text = "Okay";
		}
		_buttonDialog.UpdateButton(dialog);
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.DialogPopup, 1.0f);
	}
}
