/*
 * Plays one weapon's shot, reload and bolt sounds through a single AudioSource added in Awake.
 * Each public method returns early while GameR.bSound is off. The reload is a three-step chain:
 * clipout, then clipin 1.1 s later, then clipin2 another 1.1 s later.
 */
using UnityEngine;

public class Hk23SoundController : MonoBehaviour 
{
    public AudioClip Shoot;
    AudioSource audio;
    public AudioClip clipin;
    public AudioClip clipin2;
    public AudioClip clipout;
    public AudioClip boltpull;
    void Awake()
    {
        audio = gameObject.AddComponent<AudioSource>();
        audio.loop = false;
        audio.playOnAwake = false;
        audio.clip = Shoot;
        audio.volume = 1.0f;
    }
    void Update()
    {
        
    }
    public void ShootSound()
    {
        if (!GameR.bSound)
            return;
        audio.clip = Shoot;
        audio.Play();
    }
    public void ClipSound()
    {
        
        if (!GameR.bSound)
            return;
        audio.clip = clipout;
        audio.Play();
        // Full reload timeline: clipout at 0 s, clipin at 1.1 s, clipin2 at 2.2 s. Each step is
        // invoked by name.
        Invoke("ClipInSound", 1.1f);
    }
    public void ClipInSound()
    {
        if (!GameR.bSound)
            return;
        audio.clip = clipin;
        audio.Play();
        // This step is reached only through ClipSound's chain, or by calling ClipInSound directly.
        Invoke("ClipInSound2", 1.1f);
    }
    public void ClipInSound2()
    {
        if (!GameR.bSound)
            return;
        audio.clip = clipin2;
        audio.Play();
    }
    public void BoltpullSound()
    {
        if (!GameR.bSound)
            return;
        audio.clip = boltpull;
        audio.Play();
    }
}
