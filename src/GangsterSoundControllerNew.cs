/*
 * Plays an M4A1-type and an AK47-type character's shot and reload sounds through one
 * linear-rolloff AudioSource. The clips are not set on this component; Start copies them from the
 * shared GamePlayR.gameSoundResPlay resource holder. The play methods use gAudio and the clips, so
 * they work only after Start has run. Reloads are timed chains of Invoke calls, each step checking
 * GameR.bSound.
 */
using UnityEngine;

public class GangsterSoundControllerNew : MonoBehaviour 
{
    AudioSource gAudio;

    /// <summary>
    /// Start fills this from res.m4shoot, and one entry is chosen per component.
    /// </summary>
    AudioClip[] m4a1ShootClip;
    AudioClip m4a1ClipinClip;
    AudioClip m4a1ClipoutClip;
    /// <summary>
    /// Fixed in Start, so every M4A1 shot from this component plays the same clip.
    /// </summary>
    int shootIndex = 0;

    AudioClip ak47ShootClip;
    AudioClip ak47ClipinClip;
    AudioClip ak47ClipoutClip;
    float dieVolume = 1.0f;
    int st = 1;
    int index = 0;
    float steptime = 0;
    void Start()
    {
        GameSoundResPlayR res = GamePlayR.gameSoundResPlay;
        
        gAudio = gameObject.AddComponent<AudioSource>();
        gAudio.loop = false;
        gAudio.playOnAwake = false;

        gAudio.volume = 1.0f;
        // With linear rolloff, the volume falls in a straight line with distance from the listener
        // between the source's min and max distance.
        gAudio.rolloffMode = AudioRolloffMode.Linear;

        m4a1ShootClip = res.m4shoot;
        m4a1ClipinClip = res.m4clipin;
        m4a1ClipoutClip = res.m4clipout;
        // The int overload of Random.Range excludes its upper bound. With 3 clips it returns 0, 1
        // or 2, always a valid index.
        shootIndex = Random.Range(0, m4a1ShootClip.Length);

        ak47ShootClip = res.ak47Shoot;
        ak47ClipinClip = res.ak47Clipin;
        ak47ClipoutClip = res.ak47Clipout;
    }
    void Update()
    {
    }
    public void M4a1ShootSound()
    {
        if (!GameR.bSound)
            return;
        gAudio.clip = m4a1ShootClip[shootIndex];
        gAudio.Play();
    }
    /// <summary>
    /// This method does not check GameR.bSound. The check happens 0.5 s later in M4a1ClipOutSound,
    /// so the full reload runs clipout at 0.5 s and clipin at 1.8 s.
    /// </summary>
    public void M4a1ClipSound()
    {
        Invoke("M4a1ClipOutSound", 0.5f);
    }
    public void M4a1ClipOutSound()
    {
        if (!GameR.bSound)
            return;
        gAudio.clip = m4a1ClipoutClip;
        gAudio.Play();
        Invoke("M4a1ClipInSound", 1.3f);
    }
    public void M4a1ClipInSound()
    {
        if (!GameR.bSound)
            return;
        gAudio.clip = m4a1ClipinClip;
        gAudio.Play();
    }
    public void AK47ShootSound()
    {
        if (!GameR.bSound)
            return;
        gAudio.clip = ak47ShootClip;
        gAudio.Play();
    }
    public void AK47ClipSound()
    {
        if (!GameR.bSound)
            return;
        gAudio.clip = ak47ClipoutClip;
        gAudio.Play();
        // The AK47 reload has no leading delay: clipout plays at once and clipin follows 1.6 s
        // later.
        Invoke("AK47ClipInSound", 1.6f);
    }
    public void AK47ClipInSound()
    {
        if (!GameR.bSound)
            return;
        gAudio.clip = ak47ClipinClip;
        gAudio.Play();
    }
}
