/*
 * Holds one dialog entry: its text lines, sprite names, a reverse flag and a next-dialog index
 * that defaults to -1.
 */
using UnityEngine;

public class DialogDef
{
	public string[] dialog;
	public string spriteIcon;
	public string spriteBG;
	public bool reverse;
	public int nextDialog;
	
	public DialogDef()
	{
		dialog = new string[] {"dialog"};
		spriteIcon = string.Empty;
		spriteBG = string.Empty;
		reverse = false;
		nextDialog = -1;
	}
}
