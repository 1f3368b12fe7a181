/*
 * Runs a pickup item that moves down the screen and applies its effect when a bullet or the
 * starship touches it. Update moves it toward negative Z on the Clock's neutral time and removes
 * it past the spawn end line. OnTriggerEnter runs DoItemAction once, only while the player is
 * alive. DoItemAction reads the item's entry from the item table, changes the player's stats and
 * shows a floating label and a sound.
 */
using UnityEngine;
using ZalriRel;

public class ItemUnit : MonoBehaviour 
{
	private Transform _transform;
	public int itemID;
	private float moveSpeed = 10.0f;
	private bool alreadyHit;
	public GameObject prefabDamageLabel;

	void Awake()
	{
		_transform = GetComponent<Transform>();
	}
	
	void Update () 
	{
		if( !Clock.clock.isPaused )
		{
			_transform.Translate( new Vector3( 0.0f, 0.0f, moveSpeed * -1 * Clock.clock.NeutralMoveTime() ) );

			// Index 1 of GetSpawnStartEnd is used as the Z value past which the item is removed.
			if( _transform.position.z <= BattleManager.battleManager.GetSpawnStartEnd()[1] )
			{
				DestroyObject( gameObject );
			}
		}
	}

	void OnTriggerEnter( Collider other )
	{
		if( other.tag == "Bullet" || other.tag == "Starship" )
		{
			// alreadyHit guards against a second trigger before Destroy takes effect at the end of
			// the frame, so the item's action cannot happen twice.
			if( alreadyHit == false && BattleManager.battleManager.player.GetHealth() > 0 )
			{
				DoItemAction();
			}

			alreadyHit = true;
			Destroy( gameObject );
		}
	}

	void DoItemAction()
	{
		BattleManager.battleManager.statisticData.ModifyStatValue( cConstants.Statistics.ItemPickups, 1 );

		// The viewport position is taken from the world camera here, then mapped back through the
		// UI camera, so the label appears over the item on screen.
		Vector3 pos = Camera.main.WorldToViewportPoint( transform.position );

		ItemDef item = BattleManager.battleManager.itemData.itemData[itemID];

		string labelText = item.labelText;

		// C# evaluates the left side first, so GetAttribute reads the level before
		// ModifyAttributeLevel raises it. If level 4 comes back as 4, the attribute was already at
		// maxLevel and the label says MAXED.
		if( ( item.attribute != cConstants.Attributes.None ) && ( BattleManager.battleManager.player.GetAttribute( item.attribute, true ) == ( BattleManager.battleManager.player.ModifyAttributeLevel( item.attribute, 1 ) ) ) )
		{
			labelText = item.name + " MAXED!";
		}

		// Every amount field is applied on each pickup. ModifyAmmo and ModifyBombs clamp to their
		// ranges, and a Score pickup is scaled by the point multiplier.
		BattleManager.battleManager.player.ModifyStat( Player.Statistics.Score, item.points );
		BattleManager.battleManager.player.ModifyAmmo( item.ammoAmount );
		BattleManager.battleManager.player.ModifyHealth( item.repairAmount );
		BattleManager.battleManager.player.ModifyStat( Player.Statistics.Gold, item.goldAmount );
		BattleManager.battleManager.player.ModifyBombs( item.bombAmount );

		GameObject labelClone = (GameObject) Instantiate( PrefabManager.prefabManager.LBL_Item );
		labelClone.GetComponent<UILabel>().text = labelText;

		pos = UICamera.mainCamera.ViewportToWorldPoint( pos );

		// Parenting under the UI camera makes the label draw in the NGUI layer at the mapped world
		// position.
		labelClone.transform.parent = BattleManager.battleManager.uiCamera.transform;
		labelClone.transform.position = pos;

		if( ( itemID == 20 ) || ( itemID == 21 ) || ( itemID == 22 ) || ( itemID == 25 ) )
		{
			SoundManager.soundManager.Play2DSound( SoundManager.Sounds.PlayerPowerupBig );
		}
		else
		{
			SoundManager.soundManager.Play2DSound( SoundManager.Sounds.PlayerPowerup );
		}

		BattleManager.battleManager.turretController.UpdateAttributes();
	}
}
