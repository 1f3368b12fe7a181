// Stand-in for the main-menu scene (sceneMainMenu): see SceneLibrary.cs.
using UnityEngine;

namespace Scenes
{
	static class MainMenuScene
	{
		public static void Build()
		{
			GameObject uiCamera = Make.CommonParts();
			Make.Object("GameSetup").AddComponent<GameSetup>();

			GameObject menu = Make.Object("MainMenu", uiCamera);
			menu.AddComponent<UIPanel>();
			menu.AddComponent<AutoScaleToRes>();
			MainMenu mainMenu = menu.AddComponent<MainMenu>();

			Make.Button<ButtonPlay>("buttonPlay", menu);
			Make.Button<ButtonOptions>("buttonOptions", menu);
			Make.Button<ButtonInstructions>("buttonInstructions", menu);
			Make.Button<ButtonHighScores>("buttonHighScores", menu);
			Make.Button<ButtonMoreGames>("buttonMoreGames", menu);
			Make.Button<ButtonFacebook>("buttonFacebook", menu);
			Make.Button<ButtonTwitter>("buttonTwitter", menu);
			Make.Button<ButtonMainZalriRel>("buttonStudio", menu, false);
			EnableByPlatform storeLink = Make.Button<EnableByPlatform>("buttonAppstore", menu, false);
			storeLink.enabledPaid = false;
			storeLink.gameObject.AddComponent<ButtonAppstore>();
			Make.Toggle<ButtonHardcoreMode>("toggleHardcore", "buttonHardcore", menu);

			mainMenu.loadingSymbol = Make.Label("loadingSymbol", uiCamera, "Loading...").gameObject;
			mainMenu.labelVersion = Make.Label("labelVersion", menu);
			mainMenu.labelHighScore = Make.Label("labelHighScore", menu);

			EnableByPlatform portal = Make.Object("Kongregate", menu).AddComponent<EnableByPlatform>();
			portal.enabledPaid = false;
			portal.enabledFree = false;
			portal.gameObject.AddComponent<Kongregate>();

			GameObject test = Make.Button<Test>("Test", menu, false).gameObject;
			Make.Label("labelTest", test).gameObject.AddComponent<TestLabel>();
			Make.Button<Test1>("Test1", menu, false);

			GameObject title = Make.Object("title", menu);
			title.AddComponent<MoveSample>();
			title.AddComponent<RotateSample>();
			title.AddComponent<SampleInfo>();
		}
	}
}
