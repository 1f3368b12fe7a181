/*
 * Keeps one sound object alive across scene loads and plays one-shot effects chosen from the
 * Sounds enum. Play2DSound maps the Sounds value to a Resources path, loads the clip on each call
 * and plays it at the world origin. The object's own AudioSource serves as the music source and
 * ignores the listener volume. That lets PlayerSettings use AudioListener.volume for effects
 * without changing the music.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public enum Sounds{UIClick, Coin, PlayerLaser, PlayerPowerup, EnemyAsteroidBreak, PlayerBomb, StarshipHit, PlayerCriticalHit, PlayerPowerupBig, EnemyShipDeath, EnemyHit, PlayerDeath, PlayerSideCannon, UIHover, TurretPlaced, DialogPopup, MineDeployed, MissileDeployed, UpgradePurchased, ChallengeComplete, ChallengeCompletePerfect, WaveEndBonus, SpeechGameOver, SpeechWaveCompleted}

    public static SoundManager soundManager;
	/// <summary>
	/// PlayerSettings.SetKey writes these two values; nothing in this class reads them.
	/// </summary>
	public static float musicVolume;
	public static float sfxVolume;
    /// <summary>
    /// Static so that PlayerSettings can set the music volume without a reference to this object.
    /// It holds the AudioSource on the first SoundManager's GameObject.
    /// </summary>
    public static AudioSource musicSource;

    /// <summary>
    /// Only the first instance is kept and survives scene loads. Any later instance destroys its
    /// own GameObject, so the static fields keep pointing at the first object.
    /// </summary>
    void Awake()
    {
        if (soundManager == null)
        {
            DontDestroyOnLoad (gameObject);
            soundManager = this;
            // Needs an AudioSource on this GameObject; without one, the next line throws.
            musicSource = GetComponent<AudioSource>();
            // With this flag set, AudioListener.volume, which PlayerSettings uses for the effects
            // volume, does not scale the music. Only musicSource.volume does.
            musicSource.ignoreListenerVolume = true;
        }
        else if (soundManager != this)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// PlayClipAtPoint creates a temporary source at the origin that removes itself when the clip
    /// ends. A null clip, such as an asset missing from Resources, is skipped.
    /// </summary>
    public void Play2DSound(Sounds sounds, float volume = 1f)
    {
        AudioClip soundToPlay = SoundToPlay(sounds);
        if (soundToPlay != null)
        {
            AudioSource.PlayClipAtPoint(soundToPlay, new Vector3(0,0,0), volume);
        }
    }

    AudioClip SoundToPlay(Sounds sounds)
    {
        int randSound;
        AudioClip soundToPlay;
        string resourcePath = string.Empty;

        switch(sounds)
        {
            case Sounds.UIClick:
                resourcePath = "Sounds/ui_mouse_click_mono";
                break;
            case Sounds.Coin:
                resourcePath = "Sounds/coin";
                break;
            case Sounds.PlayerLaser:
                // Random.Range with int arguments excludes the upper bound, so (0, 4) picks one of
                // the four laser clips with equal chance.
                randSound = Random.Range(0, 4);
                switch(randSound)
                {
                    case 0:
                        resourcePath = "Sounds/laser_firing_1_mono";
                        break;
                    case 1:
                        resourcePath = "Sounds/laser_firing_2_mono";
                        break;
                    case 2:
                        resourcePath = "Sounds/laser_firing_3_mono";
                        break;
                    case 3:
                        resourcePath = "Sounds/laser_firing_4_mono";
                        break;
                }
                break;
            case Sounds.PlayerPowerup:
                resourcePath = "Sounds/item_pickup_small_1_mono";
                break;
            case Sounds.PlayerBomb:
                resourcePath = "Sounds/bomb_fire_1_mono";
                break;
            case Sounds.EnemyAsteroidBreak:
                resourcePath = "Sounds/enemy_hit_death_rocks_1_mono";
                break;
            case Sounds.StarshipHit:
                resourcePath = "Sounds/player_hit_1_mono";
                break;
            case Sounds.PlayerCriticalHit:
                resourcePath = "Sounds/critical_hit_1_mono";
                break;
            case Sounds.PlayerPowerupBig:
                resourcePath = "Sounds/item_pickup_large_1_mono";
                break;
            case Sounds.EnemyShipDeath:
                resourcePath = "Sounds/enemy_hit_death_ships_1_mono";
                break;
            case Sounds.EnemyHit:
                resourcePath = "Sounds/enemy_hit_impact_1_mono";
                break;
            case Sounds.PlayerDeath:
                resourcePath = "Sounds/player_death_scream_1_mono";
                break;
            case Sounds.PlayerSideCannon:
                // Makes the same four-way random pick as the laser, here among the side cannon
                // clips.
                randSound = Random.Range(0, 4);
                switch(randSound)
                {
                    case 0:
                        resourcePath = "Sounds/side_canon_1_mono";
                        break;
                    case 1:
                        resourcePath = "Sounds/side_canon_2_mono";
                        break;
                    case 2:
                        resourcePath = "Sounds/side_canon_3_mono";
                        break;
                    case 3:
                        resourcePath = "Sounds/side_canon_4_mono";
                        break;
                }
                break;
            case Sounds.UIHover:
                resourcePath = "Sounds/ui_mouse_over_mono";
                break;
            case Sounds.TurretPlaced:
                resourcePath = "Sounds/aux_turret_placement_mono";
                break;
            case Sounds.DialogPopup:
                resourcePath = "Sounds/dialog_popup_mono";
                break;
            case Sounds.MineDeployed:
                resourcePath = "Sounds/mine_deployed_mono";
                break;
            case Sounds.MissileDeployed:
                resourcePath = "Sounds/missle_deployed_mono";
                break;
            case Sounds.UpgradePurchased:
                resourcePath = "Sounds/upgrade_purchased_mono";
                break;
            case Sounds.ChallengeComplete:
                resourcePath = "Sounds/challenge_wave_complete_mono";
                break;
            case Sounds.ChallengeCompletePerfect:
                resourcePath = "Sounds/challenge_wave_complete_perfect_mono";
                break;
            case Sounds.WaveEndBonus:
                resourcePath = "Sounds/end_of_wave_bonus_mono";
                break;
            case Sounds.SpeechGameOver:
                resourcePath = "Sounds/game_over_mono";
                break;
            case Sounds.SpeechWaveCompleted:
                resourcePath = "Sounds/wave_completed_mono";
                break;
        }

        // Paths are relative to a Resources folder and leave out the file extension. A clip that
        // cannot be found loads as null, which Play2DSound checks for before playing.
        soundToPlay = (AudioClip)Resources.Load(resourcePath);

        return soundToPlay;
    }
}
