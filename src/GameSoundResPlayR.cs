/*
 * Awake adds two silent AudioSources: the button click and the zombie explosion play on the first,
 * every other sound on the second. Setting a clip and playing cuts off whatever that source was
 * playing, so a click or explosion can overlap a warning or result sound, but two sounds on the
 * same source cannot. The gun clips are only held here for other components to read.
 */
using UnityEngine;

/// <summary>
/// The gameplay scene's sounds, as GameSoundResR holds the menu's. GangsterSoundControllerNew takes
/// its clips from here. Every play returns at once when sound is off.
/// </summary>
public class GameSoundResPlayR : MonoBehaviour {

    public AudioClip button;
    public AudioClip drinkMedkit;
    public AudioClip nice;
    public AudioClip warning;
    public AudioClip win;
    public AudioClip lost;
    public AudioClip defuse;
    public AudioClip zExplosion;
    public AudioClip[] m4shoot;
    public AudioClip m4clipin;
    public AudioClip m4clipout;
    public AudioClip ak47Shoot;
    public AudioClip ak47Clipin;
    public AudioClip ak47Clipout;
    private AudioSource commonAudio;
    private AudioSource commonAudio2;
    /// <summary>
    /// Set in Awake, so callers must run after this object has awoken.
    /// </summary>
    public static GameSoundResPlayR gameSoundResPlayR;

    void Awake()
    {
        gameSoundResPlayR = this;
        // The sources are created at runtime, so the scene needs no AudioSource on this object.
        commonAudio = gameObject.AddComponent<AudioSource>();
        commonAudio.playOnAwake = false;
        commonAudio2 = gameObject.AddComponent<AudioSource>();
        commonAudio2.playOnAwake = false;
    }

    public void ButtonClick()
    {
        PlayClip(commonAudio, button);
    }

    public void DrinkMedkitSound()
    {
        PlayClip(commonAudio2, drinkMedkit);
    }

    public void PlayNiceSound()
    {
        PlayClip(commonAudio2, nice);
    }

    public void PlayWarning()
    {
        PlayClip(commonAudio2, warning);
    }

    public void PlayWin()
    {
        PlayClip(commonAudio2, win);
    }

    public void PlayLost()
    {
        PlayClip(commonAudio2, lost);
    }

    public void PlayDefuse()
    {
        PlayClip(commonAudio2, defuse);
    }

    public void PlayZExplosion()
    {
        PlayClip(commonAudio, zExplosion);
    }

    /// <summary>
    /// The clip comes from the caller, so each zombie can bring its own death sound.
    /// </summary>
    public void PlayZDie(AudioClip clip)
    {
        PlayClip(commonAudio2, clip);
    }

    void PlayClip(AudioSource source, AudioClip clip)
    {
        // GameR.bSound is checked at each call: turning sound off stops new sounds but not one
        // already playing.
        if (!GameR.bSound)
            return;
        source.clip = clip;
        source.Play();
    }
}
