/*
 * Sells the aux turret shown on its expansion panel; auxTurret is assigned by
 * ExpansionCmp.SetContents. A click refunds part of the turret's accrued cost as gold and removes
 * it from its slot. It then refreshes the gold label and the panel, hides this button and has the
 * ExpansionShop three levels up update its buttons.
 */
using UnityEngine;
using ZalriRel;

public class ButtonSellTurret : MonoBehaviour 
{
    [HideInInspector]
    public cConstants.AuxTurrets auxTurret;
	Player _player;
	AuxTurretManager _auxTurretManager;
    ExpansionCmp _expansionCmp;
    UILabel _labelGoldShop;
    [HideInInspector]
    public ExpansionShop _expansionShop;
    
    UIWidget spriteOver;
	
	void OnHover (bool isOver)
	{
		if (spriteOver)
		{
			if (isOver)
            {
                spriteOver.alpha = 1;
            }
			else
            {
                spriteOver.alpha = 0;
			}
		}
	}

	void Awake ()
    {
        _player = GameObject.Find (cConstants.PLAYER).GetComponent<Player>();
        _auxTurretManager = GameObject.Find(cConstants.AUXTURRETMANAGER).GetComponent<AuxTurretManager>();
        _expansionCmp = transform.parent.GetComponent<ExpansionCmp>();
        _labelGoldShop = GameObject.Find("labelGoldShop").GetComponent<UILabel>();
        spriteOver = transform.FindChild("spriteOver").GetComponent<UIWidget>();
	}
    
    /// <summary>
    /// OnClick passes true directly, so the sale runs without a prompt.
    /// </summary>
    void CallbackSell(bool result)
	{
		if (result)
		{
            _expansionCmp = transform.parent.GetComponent<ExpansionCmp>();
			
            // The refund is computed before RemoveActiveTurret runs, using the level the player
            // reports at that moment.
            _player.ModifyStat(Player.Statistics.Gold, GetRefund(), true);
			_auxTurretManager.RemoveActiveTurret(_auxTurretManager.FindTurretInSlot(auxTurret));
			_labelGoldShop.text = _player.GetGold().ToString();
            SoundManager.soundManager.Play2DSound(SoundManager.Sounds.Coin, 1.0f);
            _expansionCmp.SetContents(auxTurret);
            // Runs after SetContents, which turns the sell button back on whenever the player
            // still reports a level of 0 or more, so this button ends hidden either way.
            gameObject.SetActive(false);

            transform.parent.parent.parent.GetComponent<ExpansionShop>().SetButtonState();
		}
	}

    void OnClick ()
    {
        SoundManager.soundManager.Play2DSound(SoundManager.Sounds.UIClick, 1.0f);
        CallbackSell(true);
    }
	
	int GetRefund()
	{
		int level = _player.GetAuxTurretLevel(auxTurret);
		// Example: an accrued cost of 250 at a rate of 0.5 gives 125; Mathf.RoundToInt sends an
		// exact .5 to the even integer, so 25 at 0.5 gives 12.
		int refund = Mathf.RoundToInt((float)_auxTurretManager.GetAccruedCost(auxTurret, level) * cConstants.auxTurretSellRate);
		return refund;
	}
}
