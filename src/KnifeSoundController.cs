using UnityEngine;

/// <summary>
/// Plays melee sounds through one AudioSource added in Awake. A hit picks a clip at random from the
/// shoot array, while the empty swing and the bolt sound each have a single clip. Every method
/// returns early while GameR.bSound is off.
/// </summary>
public class KnifeSoundController : MonoBehaviour {

    AudioSource audio;

    public AudioClip[] shoot;
    public AudioClip shootEmpty;
    public AudioClip boltpull;

    void Awake()
    {
        audio = gameObject.AddComponent<AudioSource>();
        audio.loop = false;
        audio.playOnAwake = false;
        audio.clip = shootEmpty;
        audio.volume = 1.0f;
    }

    public void ShootSound()
    {
        if (!GameR.bSound)
            return;
        // A clip is picked anew on every call. The int Random.Range excludes its upper bound, so
        // with 4 clips the index is 0 to 3.
        audio.clip = shoot[Random.Range(0, shoot.Length)];
        audio.Play();
    }
    public void ShootEmptySound()
    {
        if (!GameR.bSound)
            return;
        audio.clip = shootEmpty;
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
