/*
 * Shows the end-of-wave bonus panel. SetContents writes kill count, time, points, gold, an
 * encouragement line and the title. It decides whether the wave was perfect and whether the secret
 * shop opens, passes that to the bonus button and starts a timed run of sound effects.
 */
using UnityEngine;
using System.Collections;

public class WaveBonusCmp : MonoBehaviour 
{
	private UILabel labelEncouragement;
	private UILabel labelPoints;
	private UILabel labelGold;
	private UILabel labelEnemies;
	private UILabel labelTime;
	private UILabel labelTitle;
	private UILabel labelSecretShop;

	private ButtonWaveBonus buttonWaveBonus;
	private float clickTimer;
	private float clickDelay = 2.0f;
	private bool wasPerfect;

	private bool doSecretShop; //if a perfect on a secret shop wave
	
	void Awake()
	{
		labelEncouragement = transform.FindChild("labelEncouragement").GetComponent<UILabel>();
		labelPoints = transform.FindChild("labelPoints").GetComponent<UILabel>();
		labelGold = transform.FindChild("labelGold").GetComponent<UILabel>();
		labelEnemies = transform.FindChild("labelEnemies").GetComponent<UILabel>();
		labelTime = transform.FindChild("labelTime").GetComponent<UILabel>();
		labelTitle = transform.FindChild("labelTitle").GetComponent<UILabel>();
		labelSecretShop = transform.FindChild("labelSecretShop").GetComponent<UILabel>();

		buttonWaveBonus = transform.FindChild("buttonMedium").GetComponent<ButtonWaveBonus>();
	}
	
	public void SetContents(int killed, int enemies, int gold, int points, int index, float timeLeft, bool challengeWave = false)
	{
		labelEnemies.text = "Enemies Killed: " + killed + "/" + enemies;
		labelTime.text = "Time Left: " + timeLeft;
        labelPoints.text = "+" + points + " Points";
        labelGold.text = "+" + gold + " Gold";
        // index must be a valid position in cConstants.waveBonusText.
        labelEncouragement.text = cConstants.waveBonusText[index];
		
		if (challengeWave)
		{
			labelTitle.text = "CHALLENGE WAVE COMPLETE!";
		} 
		else 
		{
			labelTitle.text = "WAVE COMPLETE!";
		}
		
		//hide secret shop label by default
		labelSecretShop.gameObject.SetActive(false);
		
		// Perfect means every enemy was killed: 20/20 gives 1.0, while 18/20 gives 0.9. With zero
		// enemies, 0/0 is NaN and fails, while any kill gives infinity and passes.
		if ((float)killed/(float)enemies >= 1.0f) //greater than or equal shouldn't be needed, but it won't hurt
		{
			wasPerfect = true;
			// The secret shop opens only for a perfect challenge wave.
			doSecretShop = challengeWave;
			
			if (doSecretShop) labelSecretShop.gameObject.SetActive(true);
		}
		
		//pass variable to button
		buttonWaveBonus.doSecretShop = doSecretShop;

		StartCoroutine(SoundEffects());
	}
	
	IEnumerator SoundEffects()
	{
		// Four bonus sounds play at 1.25, 1.5, 1.65 and 1.75 seconds of scaled time after the
		// call. The completion sound, perfect or plain, follows at 2.0.
		yield return new WaitForSeconds(1.25f);

		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.WaveEndBonus,1f);
		yield return new WaitForSeconds(.25f);

		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.WaveEndBonus,1f);
		yield return new WaitForSeconds(.15f);

		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.WaveEndBonus,1f);
		yield return new WaitForSeconds(.1f);

		SoundManager.soundManager.Play2DSound(SoundManager.Sounds.WaveEndBonus,1f);
		yield return new WaitForSeconds(.25f);
		

		if (wasPerfect)
		{
			SoundManager.soundManager.Play2DSound(SoundManager.Sounds.ChallengeCompletePerfect,1f);
		}
		else
		{
			SoundManager.soundManager.Play2DSound(SoundManager.Sounds.ChallengeComplete,1f);
		}
		
		yield return new WaitForSeconds(.5f);
	}
}
