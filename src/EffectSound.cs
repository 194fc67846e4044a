using UnityEngine;

public class EffectSound : MonoBehaviour {
	
	public AudioClip shuijing;
	
	AudioSource audio;
	// Use this for initialization
	void Start () {
		
		// The source is created here, so sound control only works after Start has run.
		audio = gameObject.AddComponent<AudioSource>();
		audio.loop = true;
		audio.clip = shuijing;
		audio.playOnAwake = true;
		audio.volume = 1.0f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The loop follows the global sound switch every frame, starting or stopping as the switch
		// changes.
		if (GameR.bSound)
		{
			if (!audio.isPlaying)
			{
				audio.Play();
			}		
		}
		else
		{
			if (audio.isPlaying)
				audio.Stop();
		}
	}
}
