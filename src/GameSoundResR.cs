/*
 * Plays short interface sound effects through two AudioSources that Start adds to this GameObject,
 * and publishes itself through the static field and GameR.gameSoundRes so other scripts can reach
 * it. Each play method returns at once when GameR.bSound is false; otherwise it assigns its clip
 * and plays it. Both click sounds and the upgrading sound share the first source. Back, equip,
 * unlock, upgrade and buy-bullet share the second. A new sound cuts off only the clip playing on
 * its own source.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour {

    public AudioClip button; // 按钮的音频
    public AudioClip kehuanBtn; // 可玩的按钮
    public AudioClip menuSound; // 菜单的音
    public AudioClip upgrade; // 升级的音
    public AudioClip buyBullet; // 买子弹的音
    public AudioClip back; // 回退的音
    public AudioClip equip; // 装备的音
    public AudioClip unlock; // 解锁的音
    public AudioClip upgrading; // 升级中的音
    private AudioSource commonAudio;  // 公共的audio
    private AudioSource commonAudio2;
    public static GameSoundResR gameSoundRes; // 游戏中的声音
    public static string d="Vk";
    /// <summary>
    /// The play methods use the sources created here. Calling them before Start runs would find
    /// both sources unassigned.
    /// </summary>
    void Start()
    {
        gameSoundRes = this;
        GameR.gameSoundRes = this;

        // Two sources let a click or upgrading sound overlap a back, equip, unlock, upgrade or
        // purchase sound instead of cutting it off.
        commonAudio = gameObject.AddComponent<AudioSource>();
        commonAudio.loop = false;
        commonAudio.playOnAwake = false;
        commonAudio.volume = 1.0f;
        commonAudio.rolloffMode = AudioRolloffMode.Linear;

        commonAudio2 = gameObject.AddComponent<AudioSource>();
        commonAudio2.loop = false;
        commonAudio2.playOnAwake = false;
        commonAudio2.volume = 1.0f;
        commonAudio2.rolloffMode = AudioRolloffMode.Linear;
    }

    void Update()
    {
    }

    public void ButtonClick()
    {
        if (!GameR.bSound)
            return;

        commonAudio.clip = button;
        commonAudio.Play();
    }

    public void PlayButtonClick()
    {
        if (!GameR.bSound)
            return;

        commonAudio.clip = kehuanBtn;
        commonAudio.Play();
    }

    public void PlayBack()
    {
        if (!GameR.bSound)
            return;

        commonAudio2.clip = back;
        commonAudio2.Play();
    }

    public void PlayEquip()
    {
        if (!GameR.bSound)
            return;

        commonAudio2.clip = equip;
        commonAudio2.Play();
    }

    public void PlayUnlock()
    {
        if (!GameR.bSound)
            return;

        commonAudio2.clip = unlock;
        commonAudio2.Play();
    }

    public void PlayUpgrading()
    {
        if (!GameR.bSound)
            return;

        // The sound starts only when the first source is idle. UpgradeUI calls this on every step
        // while the button is held, so the clip is not restarted each time. A click sound still
        // playing on this source suppresses it.
        if (!commonAudio.isPlaying)
        {
            commonAudio.clip = upgrading;
            commonAudio.Play();
        }
    }

    public void PlayUpgrade()
    {
        if (!GameR.bSound)
            return;

        commonAudio2.clip = upgrade;
        commonAudio2.Play();
        Debug.Log("PlayUpgrade");
    }

    public void PlayBuyBullet()
    {
        if (!GameR.bSound)
            return;

        commonAudio2.clip = buyBullet;
        commonAudio2.Play();
    }
    
    void OnDestroy()
    {
        Debug.Log("GameSoundResR Destroy");
        // Clearing GameR's reference stops callers that go through GameR from reaching a destroyed
        // component.
        GameR.gameSoundRes = null;
    }
}
