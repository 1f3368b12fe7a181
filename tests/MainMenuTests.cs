/*
 * Drives the main menu through the base class's command runner and checks the printed screen, the
 * saved settings and the scripts' static state. Each test begins on a fresh menu with no saved
 * settings. A test that changes settings or the platform calls Restart so that start-up reads the
 * new values, and may restart again to check what was kept. Screen text comes from the "show"
 * command's printout, which Run returns.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void StartUpPreloadsTheBattleAndFadesTheMenuIn()
	{
		// Two seconds covers the preload and the fade, so neither the loading symbol nor any alpha
		// line should remain.
		string screen = Run("seconds 2", "show");

		Assert.Contains("labelHighScore: HI-SCORE: 0", screen);
		Assert.Contains("labelVersion: v1.0", screen);
		Assert.DoesNotContain("Loading", screen);
		Assert.DoesNotContain("alpha", screen);
		Assert.True(GameSetup.preLoaded);
		// The third argument compares to three decimal places, so the battle load must stand at
		// 0.9 and not at 1.
		Assert.Equal(0.9f, Find("GameSetup").GetComponent<GameSetup>().levelBattle.progress, 3);
		Assert.Equal("sceneMainMenu", Application.loadedLevelName);
		// With default settings on the web build, neither the hardcore toggle nor the high-scores
		// button exists.
		Assert.Null(Find("toggleHardcore"));
		Assert.Null(Find("buttonHighScores"));
		Assert.Equal(0, UnityEngine.Hosting.Engine.Exceptions);
	}

	[Fact]
	public void BeforeThePreloadTheMenuIsHiddenBehindTheLoadingSymbol()
	{
		// After a single frame the preload is not done, so the loading symbol still covers the
		// menu.
		string screen = Run("frames 1", "show");

		Assert.DoesNotContain("HI-SCORE", screen);
		Assert.Contains("loadingSymbol: Loading...", screen);
	}

	[Fact]
	public void AnUnlockedHardcoreModeShowsItsToggleAndItsPopupOnce()
	{
		// These values are stored before Restart because start-up reads them.
		PlayerPrefs.SetString("unlockedHardcore", "True");
		PlayerPrefs.SetInt("hardcoreDialogCount", 1);
		Restart();

		Assert.Contains("popup PopupHardcoreMode(Clone)", Run("seconds 2", "show"));
		Assert.NotNull(Find("toggleHardcore"));
		// The popup is closed first. The click then turns hardcore on and shows its checkmark at
		// full alpha.
		Run("click buttonOkay", "click buttonHardcore");
		Assert.True(PlayerSettings.hardcoreActive);
		Assert.Equal(1f, Find("toggleHardcore").transform.FindChild("spriteCheckMark").GetComponent<UISprite>().alpha);

		// A second start must not bring the hardcore popup back.
		Restart();
		Assert.DoesNotContain("PopupHardcoreMode", Run("seconds 2", "show"));
	}

	[Fact]
	public void PlayActivatesThePreloadedBattle()
	{
		Run("seconds 1", "click buttonPlay");

		Assert.Equal("sceneBattle", Application.loadedLevelName);
		// Unity overloads == for destroyed objects, so the check uses == null rather than
		// Assert.Null.
		Assert.True(Find("GameSetup") == null);
	}

	[Fact]
	public void TheFreeBuildShowsThePremiumCalloutEveryThirdPlay()
	{
		// On the free build with three plays counted, Play opens the callout and stays on the
		// menu; once the callout is closed, Play loads the battle.
		cConstants.platform = cConstants.Platform.free;
		PlayerPrefs.SetInt("timesPlayed", 3);
		Restart();

		Assert.Contains("popup PopupPremiumCallout(Clone)", Run("seconds 1", "click buttonPlay", "show"));
		Assert.Equal("sceneMainMenu", Application.loadedLevelName);
		Assert.Contains("OpenURL: " + cConstants.appStoreLink, Run("click buttonPremium"));
		Run("click buttonOkay", "click buttonPlay");
		Assert.Equal("sceneBattle", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsSaveEachSettingAndMoveItsCheckmark()
	{
		// Opened from the menu, the options popup has no restart button.
		Run("seconds 1", "click buttonOptions");
		Assert.Null(Find("buttonRestart"));
		// Slider values 0, 0.5 and 1 map to the labels low, med and high.
		Assert.Contains("labelGfx: low", Run("slide sliderGraphics 0", "show"));
		Assert.Contains("labelGfx: med", Run("slide sliderGraphics 0.5", "show"));
		Assert.Contains("labelGfx: high", Run("slide sliderGraphics 1", "show"));
		// Graphics is left at 0.5 so the check after Restart can expect med.
		Run("slide sliderGraphics 0.5", "slide sliderMusic 0.25", "slide sliderSound 0.4");
		Assert.Equal(0.25f, SoundManager.musicSource.volume);
		Assert.Equal(0.4f, AudioListener.volume);

		foreach (string toggle in new[] { "FlipScreen", "HideInstructions", "IgnoreDialogs" })
		{
			Run("click button" + toggle);
			Assert.Equal(1f, Find("toggle" + toggle).transform.FindChild("spriteCheckMark").GetComponent<UISprite>().alpha);
		}
		Assert.True(PlayerSettings.flipScreen && PlayerSettings.hideInstructions && PlayerSettings.ignoreDialogs);
		Assert.Equal(0, UnityEngine.Hosting.Engine.Exceptions);

		// Credits opens over Options. Its Okay returns to Options, and a second Okay closes every
		// popup.
		Assert.Contains("popup PopupCredits(Clone)", Run("click buttonCredits", "show"));
		Assert.Contains("popup PopupOptions", Run("click buttonOkay", "show"));
		Assert.DoesNotContain("popup", Run("click buttonOkay", "show"));

		// The new start must show each setting as it was saved.
		Restart();
		Run("seconds 1", "click buttonOptions");
		Assert.True(PlayerSettings.flipScreen && PlayerSettings.hideInstructions && PlayerSettings.ignoreDialogs);
		Assert.Equal(0.5f, PlayerSettings.gfxQuality);
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("musicVolume"));
		Assert.Contains("labelGfx: med", Run("show"));
		Assert.Equal(1f, Find("toggleFlipScreen").transform.FindChild("spriteCheckMark").GetComponent<UISprite>().alpha);
		Assert.DoesNotContain("popup", Run("click buttonBack", "show"));
	}

	[Fact]
	public void TheHighScoreLastsToTheNextStart()
	{
		PlayerSettings.InitKeys();
		PlayerSettings.SetHighScore(1200);
		// The lower second score must not replace 1200.
		PlayerSettings.SetHighScore(900);
		Restart();

		Assert.Contains("HI-SCORE: 1200", Run("seconds 2", "show"));
		// Settings reach the file that the constructor deletes.
		Assert.True(File.Exists("PlayerPrefs.txt"));
	}

	[Fact]
	public void InfoPopupsOpenAndCloseAndLinksOpenTheirAddresses()
	{
		Run("seconds 1");
		Assert.Contains("popup PopupInstructions(Clone)", Run("click buttonInstructions", "show"));
		Assert.DoesNotContain("popup", Run("click buttonOkay", "show"));

		string screen = Run("click buttonOptions", "click buttonCredits", "click buttonInstructions", "show");
		// Opening Instructions from inside Credits must leave exactly one popup line on screen.
		Assert.Equal(1, screen.Split('\n').Count(line => line.StartsWith("popup ")));
		Assert.Contains("popup PopupInstructions(Clone)", screen);
		// The first Okay goes back to Options, shown by its title label.
		Assert.Contains("labelTitle: Options", Run("click buttonOkay", "show"));
		Assert.DoesNotContain("popup", Run("click buttonOkay", "show"));

		Assert.Contains("OpenURL: https://www.facebook.com/", Run("click buttonFacebook"));
		Assert.Contains("OpenURL: https://twitter.com/", Run("click buttonTwitter"));
		Assert.Contains("OpenURL: http://www.examplestudio.example", Run("click buttonMoreGames"));
		Assert.Contains("OpenURL: http://www.examplestudio.example", Run("click buttonStudio"));
		Assert.Contains("OpenURL: " + cConstants.appStoreLink, Run("click buttonAppstore"));

		// The callout is set active through the manager, then its button is clicked.
		PopupManager.popupManager.SetActivePopup(PopupManager.Popups.IOSCallout);
		Assert.Contains("OpenURL: " + cConstants.appStoreLink, Run("click buttonIOSCallout"));
	}

	[Fact]
	public void TheHighScoresButtonShowsOffTheWebAndOpensItsAddress()
	{
		cConstants.platform = cConstants.Platform.paid;
		Restart();

		// The paid build shows the high-scores button, and clicking it opens an address.
		Assert.Contains("OpenURL: http://www.examplestudio.example/", Run("seconds 1", "click buttonHighScores"));
	}

	[Fact]
	public void ThePortalIsAskedToStartAndItsAnswerSetsTheUser()
	{
		// The first frame asks the page to start the portal's API.
		Assert.Contains("ExternalEval: if(typeof(kongregateUnitySupport) != 'undefined'){kongregateUnitySupport.initAPI('Kongregate', 'OnKongregateAPILoaded');};", Run("frames 1"));

		// The answer is split on "|" into user id, user name and token.
		Run("send Kongregate OnKongregateAPILoaded 7|guest|abc");
		Assert.True(Kongregate.isKongregate);
		Assert.Equal(7, Kongregate.userId);
		Assert.Equal("guest", Kongregate.username);
		Assert.Equal("abc", Kongregate.gameAuthToken);

		// A malformed answer prints a FormatException and keeps the user id from the earlier
		// answer.
		Assert.Contains("FormatException", Run("send Kongregate OnKongregateAPILoaded nobody"));
		Assert.Equal(7, Kongregate.userId);

		// After Play and one frame, the "Times Played" stat is submitted with 1.
		Assert.Contains("ExternalCall: kongregate.stats.submit(\"Times Played\", 1)", Run("seconds 1", "click buttonPlay", "frames 1"));
	}
}
