using UnityEngine;

public class EffectAdapte : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		ParticleSystem ps = GetComponent<ParticleSystem>();
		
		// The smaller of the two screen scales keeps particles in proportion; at 800x480 the
		// factor is 800, so sizes are given per reference pixel.
		ps.startSize *= 800 * ((AdjustGui.xScale < AdjustGui.yScale) ? AdjustGui.xScale : AdjustGui.yScale);
		
		ps.startSpeed *= 800 * ((AdjustGui.xScale < AdjustGui.yScale) ? AdjustGui.xScale : AdjustGui.yScale);
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void LateUpdate()
	{
		
	}
}
