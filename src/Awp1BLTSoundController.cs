/*
 * Plays a bolt-action weapon's sounds through two AudioSources added in Awake: gunAudio2 carries
 * only the shot, and gunAudio carries the reload and bolt clips. Both a shot and a reload end in
 * the same timed chain: bolt back, then bolt forward half a second later. Each step checks
 * GameR.bSound, so turning sound off stops the rest of a chain.
 */
using UnityEngine;

public class Awp1BLTSoundController : MonoBehaviour 
{

    public AudioClip Shoot;
    AudioSource gunAudio;
    AudioSource gunAudio2;
    public AudioClip clipin;
    public AudioClip clipout;
    public AudioClip boltpullback;
    public AudioClip boltpullforward;
    void Awake()
    {
        gunAudio = gameObject.AddComponent<AudioSource>();
        gunAudio.loop = false;
        gunAudio.playOnAwake = false;
        gunAudio.clip = Shoot;
        gunAudio.volume = 1.0f;
        // A second source lets the bolt clips start on gunAudio without cutting off the shot still
        // playing on gunAudio2.
        gunAudio2 = gameObject.AddComponent<AudioSource>();
        gunAudio2.loop = false;
        gunAudio2.playOnAwake = false;
        gunAudio2.clip = Shoot;
        gunAudio2.volume = 1.0f;
    }
	void Update () 
    {
	
	}
    public void ShootSound()
    {
        if (!GameR.bSound)
            return;
        gunAudio2.clip = Shoot;
        gunAudio2.Play();
        // Shot at 0 s, bolt back at 0.6 s, bolt forward at 1.1 s.
        Invoke("JujiBoltpullSound", 0.6f);
    }
    public void ClipSound()
    {

        if (!GameR.bSound)
            return;
        gunAudio.clip = clipout;
        gunAudio.Play();
        Invoke("ClipInSound", 1.0f);
    }
    public void ClipInSound()
    {
        if (!GameR.bSound)
            return;
        gunAudio.clip = clipin;
        gunAudio.Play();
        // Reload timeline: clipout at 0 s, clipin at 1.0, bolt back at 1.5, bolt forward at 2.0.
        Invoke("JujiBoltpullSound", 0.5f);
    }
    public void JujiBoltpullSound()
    {
        if (!GameR.bSound)
            return;
        gunAudio.clip = boltpullback;
        gunAudio.Play();
        Invoke("JujiBoltpull2Sound", 0.5f);
    }
    public void JujiBoltpull2Sound()
    {
        if (!GameR.bSound)
            return;
        gunAudio.clip = boltpullforward;
        gunAudio.Play();
    }
    public void BoltpullSound()
    {
    }
}
