/*
 * Fills one statistics row with the name and value stored at its statistic index.
 */
using UnityEngine;

public class StatisticCmp : MonoBehaviour {

	private UILabel _labelStatName;
	private UILabel _labelStatValue;
	private UISprite _spriteBackground;
	
	void Awake()
	{
		_labelStatName = transform.FindChild("labelStatName").GetComponent<UILabel>();
		_labelStatValue = transform.FindChild("labelStatValue").GetComponent<UILabel>();
		_spriteBackground = transform.FindChild("spriteBG").GetComponent<UISprite>();
	}
	
	public void SetContents(cConstants.Statistics stat)
	{
		_labelStatName.text = BattleManager.battleManager.statisticData.statisticData[(int)stat].name;
		_labelStatValue.text = BattleManager.battleManager.statisticData.statisticData[(int)stat].value.ToString();

		// Even indices hide the background, so rows alternate: 0, 2 and 4 plain, 1 and 3 with a
		// background.
		if ((int)stat%2 == 0)
		{
			_spriteBackground.gameObject.SetActive(false);
		}
	}
}
