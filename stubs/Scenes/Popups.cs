// Stand-in for the game's interface prefabs (popups, shops and their rows, dialogs, the wave cards
// and floating labels): see SceneLibrary.cs.
using UnityEngine;

namespace Scenes
{
	static class Popups
	{
		public static GameObject Load(string path)
		{
			switch (path)
			{
				case "UI/PopupOptions": return Options();
				case "UI/PopupGameOver": return GameOver();
				case "UI/PopupStats": return Statistics();
				case "UI/PopupConfirmation": return Confirmation();
				case "UI/PopupInstructions": return Plain("PopupInstructions", "Instructions");
				case "UI/PopupInterface": return Plain("PopupInterface", "Interface");
				case "UI/PopupCredits": return Plain("PopupCredits", "Credits");
				case "UI/PopupHardcoreMode": return Plain("PopupHardcoreMode", "Hardcore Mode unlocked");
				case "UI/PopupPremiumCallout": return Callout<ButtonPremium>("PopupPremiumCallout", "Get the full game", "buttonPremium");
				case "UI/PopupIosCallout": return Callout<ButtonIOSCallout>("PopupIosCallout", "Play it on iOS", "buttonIOSCallout");
				case "Prefabs/prefabShopUI": return Shop();
				case "Prefabs/prefabExpansionShopUI": return ExpansionShop();
				case "Prefabs/prefabUpgradeCmp": return UpgradeRow();
				case "Prefabs/prefabExpansionCmp": return ExpansionRow();
				case "Prefabs/prefabStatisticCmp": return StatisticRow();
				case "Prefabs/prefabDialogCmp": return Dialog("prefabDialogCmp");
				case "Prefabs/prefabDialogCmpReverse": return Dialog("prefabDialogCmpReverse");
				case "UI/prefabWaveBonus": return WaveBonus();
				case "UI/prefabWaveIntro": return WaveIntro();
				case "UI/prefabLabelCritical": return FloatingLabel("prefabLabelCritical", "Critical!");
				case "UI/prefabLabelItem": return FloatingLabel("prefabLabelItem", string.Empty);
				case "Prefabs/labelDamage": return DamageLabel();
			}
			return null;
		}

		static GameObject Popup(string name, string title)
		{
			GameObject popup = Make.Object(name);
			Make.Label("labelTitle", popup, title);
			return popup;
		}

		static GameObject Plain(string name, string title)
		{
			GameObject popup = Popup(name, title);
			Make.Button<ButtonOkay>("buttonOkay", popup);
			return popup;
		}

		static GameObject Callout<T>(string name, string title, string button) where T : Component, new()
		{
			GameObject popup = Plain(name, title);
			Make.Button<T>(button, popup);
			return popup;
		}

		static GameObject Options()
		{
			GameObject popup = Popup("PopupOptions", "Options");
			PopupOptions options = popup.AddComponent<PopupOptions>();
			Make.Object("sliderMusic", popup).AddComponent<UISlider>().gameObject.AddComponent<MusicSlider>();
			Make.Object("sliderSound", popup).AddComponent<UISlider>().gameObject.AddComponent<SFXSlider>();
			GameObject graphics = Make.Object("sliderGraphics", popup);
			graphics.AddComponent<UISlider>();
			graphics.AddComponent<GFXSlider>();
			Make.Label("labelGfx", graphics, "high");
			Make.Toggle<ButtonFlipScreen>("toggleFlipScreen", "buttonFlipScreen", popup);
			Make.Toggle<ButtonHideInstructions>("toggleHideInstructions", "buttonHideInstructions", popup);
			Make.Toggle<ButtonIgnoreDialog>("toggleIgnoreDialogs", "buttonIgnoreDialogs", popup);
			options.buttonRestart = Make.Button<ButtonRestart>("buttonRestart", popup).gameObject;
			options.buttonCredits = Make.Button<ButtonCredits>("buttonCredits", popup).gameObject;
			Make.Button<ButtonOkay>("buttonOkay", popup);
			Make.Button<ButtonBack>("buttonBack", popup);
			return popup;
		}

		static GameObject GameOver()
		{
			GameObject popup = Popup("PopupGameOver", "Game Over");
			popup.AddComponent<PopupGameOver>();
			foreach (string label in new[] { "labelScore", "labelGold", "labelWave", "labelUpgradeBonus", "labelTotal", "labelTitleTip", "labelTipText" })
				Make.Label(label, popup);
			Make.Label("labelNewBest", popup, "NEW BEST!");
			Make.Button<ButtonRetry>("buttonRetry", popup);
			Make.Button<ButtonBack>("buttonBack", popup);
			Make.Button<ButtonStats>("buttonStats", popup);
			return popup;
		}

		static GameObject Statistics()
		{
			GameObject popup = Popup("PopupStats", "Statistics");
			popup.AddComponent<PopupStatistics>().prefabStatCmp = Make.Asset("Prefabs/prefabStatisticCmp");
			Make.Object("panelStats", popup).AddComponent<UIGrid>().cellHeight = 40;
			Make.Button<ButtonOkay>("buttonOkay", popup);
			return popup;
		}

		static GameObject StatisticRow()
		{
			GameObject row = Make.Object("prefabStatisticCmp");
			row.AddComponent<StatisticCmp>();
			Make.Label("labelStatName", row);
			Make.Label("labelStatValue", row);
			Make.Sprite("spriteBG", row);
			return row;
		}

		static GameObject Confirmation()
		{
			GameObject popup = Make.Object("PopupConfirmation");
			Make.Label("labelText", popup, "Are you sure?");
			Make.Button<ButtonConfirmationYes>("buttonYes", popup);
			Make.Button<ButtonConfirmationNo>("buttonNo", popup);
			return popup;
		}

		static GameObject Shop()
		{
			GameObject shop = Popup("prefabShopUI", "Upgrade Shop");
			shop.tag = "UIShop";
			UpgradeShop upgradeShop = shop.AddComponent<UpgradeShop>();
			upgradeShop.storeIndex = 1;
			upgradeShop.prefabComponent = Make.Asset("Prefabs/prefabUpgradeCmp");
			Make.Object("panelUpgrades", shop).AddComponent<UIGrid>();
			Make.Label("labelGoldShop", shop);
			Make.Label("labelShopDialog", shop, "Upgrades for sale.");
			Make.Sprite("spriteDialogIcon", shop);
			Make.Button<ButtonOkay>("buttonOkay", shop);
			return shop;
		}

		/// <summary>One row: name, level, description, price on the buy button, icon, level bar and the NEW mark.</summary>
		static GameObject UpgradeRow()
		{
			GameObject row = Make.Sprite("prefabUpgradeCmp", null).gameObject;
			row.AddComponent<UpgradeCmp>();
			Make.Label("labelName", row);
			Make.Label("labelLevel", row);
			Make.Label("labelDescription", row);
			GameObject buy = Make.Button<ButtonBuyUpgrade>("buttonBuy", row).gameObject;
			buy.tag = "ButtonBuy";
			buy.AddComponent<BoxCollider>();
			buy.AddComponent<UIButton>();
			Make.Sprite("spriteGoldIcon", Make.Label("labelPrice", buy).gameObject);
			Make.Sprite("spriteIcon", row);
			Make.Sprite("spriteLevelBar", Make.Sprite("spriteLevelBarBG", row).gameObject);
			Make.Label("labelNew", row, "NEW");
			return row;
		}

		static GameObject ExpansionShop()
		{
			GameObject shop = Popup("prefabExpansionShopUI", "Expansion Shop");
			shop.AddComponent<ExpansionShop>().prefabComponent = Make.Asset("Prefabs/prefabExpansionCmp");
			Make.Object("panelTurrets", shop).AddComponent<UIGrid>();
			Make.Label("labelGoldShop", shop);
			Make.Button<ButtonOkay>("buttonOkay", shop);
			return shop;
		}

		static GameObject ExpansionRow()
		{
			GameObject row = Make.Sprite("prefabExpansionCmp", null).gameObject;
			row.AddComponent<ExpansionCmp>();
			Make.Label("labelName", row);
			Make.Label("labelLevel", row);
			Make.Label("labelDescription", row);
			Make.Label("labelUpgradeTitle", row, "Next upgrade:");
			Make.Label("labelUpgradeText", row);
			GameObject buy = Make.Button<ButtonBuyTurret>("buttonBuy", row).gameObject;
			buy.AddComponent<UIButton>();
			Make.Label("labelPrice", buy);
			Make.Button<ButtonSellTurret>("buttonSell", row);
			Make.Sprite("spriteIcon", row);
			Make.Sprite("spriteLevelBar", Make.Sprite("spriteLevelBarBG", row).gameObject);
			Make.Label("labelSlotsFull", row, "Slots full");
			return row;
		}

		static GameObject Dialog(string name)
		{
			GameObject dialog = Make.Object(name);
			dialog.AddComponent<DialogCmp>();
			Make.Label("labelDialog", dialog);
			Make.Sprite("spriteIcon", dialog);
			Make.Sprite("spriteBG", dialog);
			Make.Label("labelOkay", Make.Button<ButtonDialog>("buttonOkay", dialog).gameObject, "Okay");
			return dialog;
		}

		static GameObject WaveBonus()
		{
			GameObject card = Make.Object("prefabWaveBonus");
			card.AddComponent<WaveBonusCmp>();
			foreach (string label in new[] { "labelTitle", "labelEnemies", "labelTime", "labelPoints", "labelGold", "labelEncouragement" })
				Make.Label(label, card);
			Make.Label("labelSecretShop", card, "Secret shop found!");
			Make.Button<ButtonWaveBonus>("buttonMedium", card);
			return card;
		}

		static GameObject WaveIntro()
		{
			GameObject intro = Make.Object("prefabWaveIntro");
			Make.Label("labelWaveIntro", intro);
			return intro;
		}

		/// <summary>A label that rises and fades; its renderer carries the colour that the fade reads.</summary>
		static GameObject FloatingLabel(string name, string text)
		{
			GameObject label = Make.Label(name, null, text).gameObject;
			label.AddComponent<MeshRenderer>();
			label.AddComponent<ScrollingLabel>();
			return label;
		}

		static GameObject DamageLabel()
		{
			GameObject label = Make.Object("labelDamage");
			label.AddComponent<GUIText>();
			label.AddComponent<ScrollingLabel>();
			return label;
		}
	}
}
