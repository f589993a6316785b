/*
 * Plays the game's sound effects through a globally reachable instance that each Awake points at
 * itself and that stays alive across scene loads. Break sounds go to soundBroken and all other
 * sounds to soundEffect, so a break sound and another effect can overlap. A new clip on the same
 * source replaces the one playing.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioClip uiClick;
    public AudioClip speedUpBroken;
    public AudioClip jump;
    public AudioClip nomarlBroken;
    public AudioClip unlockSkin;
    public AudioClip passLevel;

    public AudioSource soundEffect;
    public AudioSource soundBroken;

    public void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this);
    }

    public void PlaySound(SoundType soundType)
    {
        switch (soundType)
        {
            case SoundType.UIClick:
                soundEffect.clip = uiClick;
                soundEffect.Play();
                break;
            case SoundType.SpeedUpBroken:
                soundBroken.clip = speedUpBroken;
                soundBroken.Play();
                break;
            case SoundType.Jump:
                soundEffect.clip = jump;
                soundEffect.Play();
                break;
            case SoundType.NomarlBroken:
                soundBroken.clip = nomarlBroken;
                soundBroken.Play();
                break;
            case SoundType.UnlcokSkin:
                soundEffect.clip = unlockSkin;
                soundEffect.Play();
                break;
            case SoundType.PassLevel:
                soundEffect.clip = passLevel;
                soundEffect.Play();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Mutes by setting both sources' volume to 0 instead of stopping them, so playback continues
    /// silently and unmuting takes effect at once.
    /// </summary>
    public void SetVolume(bool on)
    {
        if(on)
        {
            soundEffect.volume = 1f;
            soundBroken.volume = 1f;
            return;
        }
        soundEffect.volume = 0f;
        soundBroken.volume = 0f;
    }
}
