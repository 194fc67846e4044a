/*
 * Plays one weapon's shot, reload and bolt sounds through a single AudioSource added in Awake.
 * Every public method returns early while GameR.bSound is off. A reload plays clipout, then clipin
 * 0.9 seconds later.
 */
using UnityEngine;

public class An94SoundController : MonoBehaviour {

    public AudioClip Shoot;
    AudioSource audio;
    public AudioClip clipin;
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
        // Both reload clips share one source, so clipin replaces anything still playing when the
        // 0.9 second delay ends.
        Invoke("ClipInSound", 0.9f);
    }
    public void ClipInSound()
    {
        if (!GameR.bSound)
            return;
        audio.clip = clipin;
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
