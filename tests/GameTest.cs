using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.Hosting;

/// <summary>Starts the game afresh on the main menu, as the example does, with no saved settings
/// and the shipped build (web, debug off); drives it with the example's commands.</summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		File.Delete("PlayerPrefs.txt");
		cConstants.platform = cConstants.Platform.web;
		cConstants.debugMode = false;
		Engine.Out = log;
		Restart();
	}

	public void Dispose()
	{
		cConstants.platform = cConstants.Platform.web;
		cConstants.debugMode = false;
		Engine.Out = Console.Out;
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int mark = log.GetStringBuilder().Length;
		foreach (string command in commands) Commands.Run(command);
		return log.ToString().Substring(mark);
	}

	/// <summary>A new process of the example: the same saved settings, every object and static made again.</summary>
	protected void Restart()
	{
		GameSetup.preLoaded = false;
		BattleManager.battleManager = null; // a new process holds no battle from an earlier one
		Engine.Start("sceneMainMenu");
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static Player Player { get { return BattleManager.battleManager.player; } }

	/// <summary>From the menu into wave 1, the interface popup closed.</summary>
	protected void StartBattle()
	{
		Run("seconds 1", "click buttonPlay", "frames 2", "click buttonOkay");
	}

	/// <summary>Fires one shot led at the nearest enemy, as a player who leads a moving target; false when there is none.</summary>
	protected bool ShootNearestEnemy()
	{
		GameObject enemy = GameObject.FindGameObjectsWithTag("Enemy").OrderBy(e => e.transform.position.z).FirstOrDefault();
		if (enemy == null) return false;
		Vector3 before = enemy.transform.position;
		Run("frames 1");
		if (enemy == null) return false;
		Vector3 velocity = (enemy.transform.position - before) * 60f;
		Vector3 muzzle = Find("bulletSpawnC").transform.position;
		Vector3 atShot = enemy.transform.position + velocity * (2f / 60f);
		Vector3 aim = atShot;
		for (int i = 0; i < 5; i++) aim = atShot + velocity * (Vector3.Distance(aim, muzzle) / Player.GetAttribute(cConstants.Attributes.BulletSpeed));
		Vector3 screen = Camera.main.WorldToScreenPoint(aim);
		Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "mouse {0} {1}", screen.x, screen.y), "press", "release");
		return true;
	}
}
