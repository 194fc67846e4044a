using UnityEngine;



public class Egg : MonoBehaviour {

	public static bool bHasEgg;
	
	public static Transform eggTran;
	Vector3 vec3 = new Vector3();
	
	public static float liveTime = 20f;
	
	float eggStartTime;
	
    // Use this for initialization
    void Start() 
	{
		vec3.x = -90;
		vec3.z = 0.0f;
		// Only one egg is tracked at a time; a newer egg replaces the static reference zombies
		// chase.
		eggTran = transform;
		bHasEgg = true;
		
		eggStartTime=Time.time;
	}
	// Update is called once per frame
	void LateUpdate() 
	{
		transform.RotateAroundLocal(Vector3.up, Time.deltaTime * 1f);
		// Only the yaw is kept from the spin; the x tilt stays at -90 and z at 0.
		vec3.y = transform.eulerAngles.y;
        transform.eulerAngles = vec3;
		
		
		// With liveTime 20, an egg placed at 5s is destroyed at 25s.
		float rest = liveTime - (Time.time - eggStartTime);
		
		if (rest <= 0)
		{
			if (eggTran == transform)
				bHasEgg = false;

			Destroy(gameObject);
		}

	}
	
	void OnDestroy()
	{		
		// This clears the flag for any removal of the tracked egg too, so zombies stop chasing an egg
		// that is gone, but not while a newer egg is still there.
		if (eggTran == transform)
			bHasEgg = false;
	}
	
	
    
}
