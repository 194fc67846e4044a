/*
 * Plays one weapon's shot, reload and bolt sounds through a single AudioSource that Awake adds to
 * this GameObject. Each public method does nothing while the global GameR.bSound flag is off.
 * Reload plays clipout and then clipin 1.6 seconds later.
 */
using UnityEngine;

public class AK47SoundController1 : MonoBehaviour 
{

    public AudioClip Shoot;
    AudioSource ak47Audio;
    public AudioClip clipin;
    public AudioClip clipout;
    public AudioClip boltpull;
    void Awake()
    {
        // The source is created in Awake, so other components calling these methods from their own
        // Start already find it.
        ak47Audio = gameObject.AddComponent<AudioSource>();
        ak47Audio.loop = false;
        ak47Audio.playOnAwake = false;
        ak47Audio.clip = Shoot;
        ak47Audio.volume = 1.0f;
    }
	void Update () 
    {
	
	}
    public void ShootSound()
    {
        if (!GameR.bSound)
            return;
        ak47Audio.clip = Shoot;
        ak47Audio.Play();
    }
    public void ClipSound()
    {
        
        if (!GameR.bSound)
            return;
        ak47Audio.clip = clipout;
        ak47Audio.Play();
        // ClipInSound is called by name after the delay and checks GameR.bSound again. Since all
        // clips share one source, a clip started in the gap is cut off when clipin plays.
        Invoke("ClipInSound", 1.6f);
    }
    public void ClipInSound()
    {
        if (!GameR.bSound)
            return;
        ak47Audio.clip = clipin;
        ak47Audio.Play();
    }
    public void BoltpullSound()
    {
        if (!GameR.bSound)
            return;
        ak47Audio.clip = boltpull;
        ak47Audio.Play();
    }
}
