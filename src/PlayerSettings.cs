/*
 * Holds player preferences in static fields that are mirrored to PlayerPrefs, under keys named
 * after the PlayerKey values. The fields keep their initial values until InitKeys runs. InitKeys
 * writes a default for any missing key, then loads every key back, parsing the boolean values from
 * stored strings. SetKey updates one value and its stored copy, then applies the graphics quality
 * to the battle if a battle exists. SetHighScore only ever raises the saved score, and ClearKeys
 * wipes all prefs and reloads the defaults.
 */
using UnityEngine;

public static class PlayerSettings
{
    /// <summary>
    /// Each name is turned into a PlayerPrefs key through ToString, so renaming a member moves
    /// where its value is stored and leaves the old saved value unread.
    /// </summary>
    public enum PlayerKey{musicVolume, sfxVolume, ignoreDialogs, flipScreen, highScore, hideInstructions, gfxQuality, timesPlayed, hasRated, unlockedHardcore, hardcoreActive, hardcoreDialogCount}

    // Variables
    public static float musicVolume = 1f;
    public static float sfxVolume = 1f;
    public static bool ignoreDialogs;
    public static bool flipScreen;
    public static bool hideInstructions;
    public static float gfxQuality = 1f;
    public static int highScore;

    public static int timesPlayed;
    public static bool hasRated;

    public static bool unlockedHardcore;
    public static bool hardcoreActive;
    public static int hardcoreDialogCount;

    /// <summary>
    /// value must be a boxed value of the type that its case casts to: float for the volumes and
    /// the quality, bool for the flags. Otherwise the unboxing cast throws; passing the int 1 for
    /// musicVolume, for example, fails.
    /// </summary>
    public static void SetKey(PlayerKey key, object value)
    {
        // PlayerKey.highScore has no case here, so SetKey stores nothing for it; SetHighScore is
        // the method that saves it.
        switch(key)
        {
            case PlayerKey.musicVolume:
                SoundManager.musicVolume = (float)value;
                PlayerPrefs.SetFloat(PlayerKey.musicVolume.ToString(), SoundManager.musicVolume);
                break;
			case PlayerKey.sfxVolume:
				SoundManager.sfxVolume = (float)value;
                PlayerPrefs.SetFloat(PlayerKey.sfxVolume.ToString(), SoundManager.sfxVolume);
                break;
            case PlayerKey.ignoreDialogs:
                ignoreDialogs = (bool)value;
                // Stores "True" or "False" from bool.ToString. bool.Parse ignores case, so it
                // reads these values back just as it reads the lowercase "false" defaults.
                PlayerPrefs.SetString(PlayerKey.ignoreDialogs.ToString(), ignoreDialogs.ToString());
                break;
            case PlayerKey.flipScreen:
                flipScreen = (bool)value;
                PlayerPrefs.SetString(PlayerKey.flipScreen.ToString(), flipScreen.ToString());
                break;
            case PlayerKey.hideInstructions:
                hideInstructions = (bool)value;
                PlayerPrefs.SetString(PlayerKey.hideInstructions.ToString(), hideInstructions.ToString());
                break;
            case PlayerKey.gfxQuality:
                gfxQuality = (float)value;
                PlayerPrefs.SetFloat(PlayerKey.gfxQuality.ToString(), gfxQuality);
                break;
            case PlayerKey.timesPlayed:
                // value is ignored here; every call adds one to the count and saves it.
                timesPlayed++;
                PlayerPrefs.SetInt(PlayerKey.timesPlayed.ToString(), timesPlayed);
                break;
            case PlayerKey.hasRated:
                hasRated = (bool)value;
                PlayerPrefs.SetString(PlayerKey.hasRated.ToString(), hasRated.ToString());
                break;
            case PlayerKey.unlockedHardcore:
                unlockedHardcore = (bool)value;
                PlayerPrefs.SetString(PlayerKey.unlockedHardcore.ToString(), unlockedHardcore.ToString());
                break;
            case PlayerKey.hardcoreActive:		
                hardcoreActive = (bool)value;
                PlayerPrefs.SetString(PlayerKey.hardcoreActive.ToString(), hardcoreActive.ToString());
                break;
            case PlayerKey.hardcoreDialogCount:
                // Works like timesPlayed: a counter that goes up by one per call whatever value is
                // passed.
                hardcoreDialogCount++;
                PlayerPrefs.SetInt(PlayerKey.hardcoreDialogCount.ToString(), hardcoreDialogCount);
                break;
        }

        // Runs after every key, not only gfxQuality, so any SetKey call applies the current
        // quality again. The check skips scenes that have no BattleManager.
        if (BattleManager.battleManager)
        {
            BattleManager.battleManager.ModifyGraphicQuality(gfxQuality);
        }
    }

    public static void InitKeys()
    {
        // Every missing key gets a default first, so each read below finds a stored value. On a
        // first run the volumes load as 0.75, not the field initialiser of 1.
        if (!PlayerPrefs.HasKey(PlayerKey.musicVolume.ToString()))
        {
            PlayerPrefs.SetFloat(PlayerKey.musicVolume.ToString(), 0.75f);
        }
        if (!PlayerPrefs.HasKey(PlayerKey.sfxVolume.ToString()))
        {
            PlayerPrefs.SetFloat(PlayerKey.sfxVolume.ToString(), 0.75f);
        }
		if (!PlayerPrefs.HasKey(PlayerKey.ignoreDialogs.ToString()))
        {
            PlayerPrefs.SetString(PlayerKey.ignoreDialogs.ToString(), "false");
        }
		if (!PlayerPrefs.HasKey(PlayerKey.flipScreen.ToString()))
        {
            PlayerPrefs.SetString(PlayerKey.flipScreen.ToString(), "false");
        }
        if (!PlayerPrefs.HasKey(PlayerKey.highScore.ToString()))
        {
            PlayerPrefs.SetInt(PlayerKey.highScore.ToString(), 0);
        }
        if (!PlayerPrefs.HasKey(PlayerKey.hideInstructions.ToString()))
        {
            PlayerPrefs.SetString(PlayerKey.hideInstructions.ToString(), "false");
        }
        if (!PlayerPrefs.HasKey(PlayerKey.gfxQuality.ToString()))
        {
            PlayerPrefs.SetFloat(PlayerKey.gfxQuality.ToString(), 1f);
        }
        if (!PlayerPrefs.HasKey(PlayerKey.timesPlayed.ToString()))
        {
            PlayerPrefs.SetInt(PlayerKey.timesPlayed.ToString(), 0);
        }
        if (!PlayerPrefs.HasKey(PlayerKey.hasRated.ToString()))
        {
            PlayerPrefs.SetString(PlayerKey.hasRated.ToString(), "false");
        }
        if (!PlayerPrefs.HasKey(PlayerKey.unlockedHardcore.ToString()))
        {
            PlayerPrefs.SetString(PlayerKey.unlockedHardcore.ToString(), "false");
        }
        if (!PlayerPrefs.HasKey(PlayerKey.hardcoreActive.ToString()))
        {
			PlayerPrefs.SetString(PlayerKey.hardcoreActive.ToString(), "false");
        }
        if (!PlayerPrefs.HasKey(PlayerKey.hardcoreDialogCount.ToString()))
        {
            PlayerPrefs.SetInt(PlayerKey.hardcoreDialogCount.ToString(), 0);
        }

        musicVolume = PlayerPrefs.GetFloat(PlayerKey.musicVolume.ToString());
        sfxVolume = PlayerPrefs.GetFloat(PlayerKey.sfxVolume.ToString());
        flipScreen = bool.Parse(PlayerPrefs.GetString(PlayerKey.flipScreen.ToString()));
        ignoreDialogs = bool.Parse(PlayerPrefs.GetString(PlayerKey.ignoreDialogs.ToString()));
        highScore = PlayerPrefs.GetInt(PlayerKey.highScore.ToString());
        hideInstructions = bool.Parse(PlayerPrefs.GetString(PlayerKey.hideInstructions.ToString()));
        gfxQuality = PlayerPrefs.GetFloat(PlayerKey.gfxQuality.ToString());

        timesPlayed = PlayerPrefs.GetInt(PlayerKey.timesPlayed.ToString());
        hasRated = bool.Parse(PlayerPrefs.GetString(PlayerKey.hasRated.ToString()));
        unlockedHardcore = bool.Parse(PlayerPrefs.GetString(PlayerKey.unlockedHardcore.ToString()));
        hardcoreActive = bool.Parse(PlayerPrefs.GetString(PlayerKey.hardcoreActive.ToString()));
        hardcoreDialogCount = PlayerPrefs.GetInt(PlayerKey.hardcoreDialogCount.ToString());

        // Volumes are applied only when a SoundManager exists. AudioListener.volume sets the
        // effects level, and because SoundManager sets ignoreListenerVolume on the music source,
        // only musicSource.volume affects music.
        if (SoundManager.soundManager)
        {
            SoundManager.musicSource.volume = musicVolume;
			AudioListener.volume = sfxVolume;
        }
    }

    public static void SetHighScore(int score)
    {
        // The comparison is strictly greater, so with a high score of 500, a score of 500 changes
        // nothing and 501 is saved.
        if (score > highScore)
        {
            highScore = score;
			PlayerPrefs.SetInt(PlayerKey.highScore.ToString(), score);
        }
    }

    public static void ClearKeys()
    {
        // DeleteAll removes every PlayerPrefs key the application has stored, not only the
        // PlayerKey ones. InitKeys then restores the defaults and reloads the fields so they do
        // not keep the old values.
        PlayerPrefs.DeleteAll();
        InitKeys();
    }
}
