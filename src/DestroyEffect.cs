using UnityEngine;

public class DestroyEffect : MonoBehaviour {
	
	float startTime;
	
	public float duration;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Removes the object once more than duration seconds have passed since Start.
		if (Time.time - startTime > duration)
			Destroy(gameObject);
	}
}
