/*
 * Player bomb blast: it takes its damage from the player's bomb power, then for 1.5 seconds grows,
 * moves, fades its flash and shockwave and shakes the main camera, damaging every enemy it
 * overlaps until it destroys itself.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{

    public GameObject flash;
    public GameObject shockwave;

    private float toScale = 20f;
    private float duration = 1.5f;
    private float damage = 10;

	// Use this for initialization
	private void Awake () 
    {
        // This is read in Awake, so the damage is set before the blast's first trigger callback.
        damage = BattleManager.battleManager.player.GetAttribute(cConstants.Attributes.BombPower, false);
	}

    private void Start()
    {
        Destroy(gameObject, duration);
        iTween.ShakePosition(GameObject.Find("cameraMain"), new Vector3(0.8f, .8f, .4f), duration);
        StartCoroutine(ZalriRel.Transforms.ScaleObject(gameObject, toScale, duration));
        StartCoroutine(ZalriRel.Transforms.MoveObject(gameObject, new Vector3(0, 0, transform.position.z + 60), duration));
        StartCoroutine(ZalriRel.Transforms.ScaleObject(flash.gameObject, toScale * 1.5f, duration / 1.5f));
        StartCoroutine(ZalriRel.Effects.FadeOut(flash.gameObject, duration / 1.5f, 0f));
        StartCoroutine(ZalriRel.Effects.FadeOut(shockwave.gameObject, duration, 1f));
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.PlayerBomb, 1);
    }
	
	/// <summary>
	/// This runs on every physics step while an enemy overlaps, so an enemy inside the blast takes
	/// damage many times, not once.
	/// </summary>
	private void OnTriggerStay(Collider other) 
    {
        if (other.tag == "Enemy")
            other.GetComponent<EnemyUnit>().TakeDamage(damage,false,false);
	}
}
