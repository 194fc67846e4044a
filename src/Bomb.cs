/*
 * On its first collision with anything except the object named PlayerObj, this spawns the bombBz
 * prefab and sends ApplyDamage to every Gangsters- and Zombie-tagged object within the selected
 * grenade's power distance, then destroys itself.
 */
using UnityEngine;

public class Bomb : MonoBehaviour {
	public GameObject bombBz;
	bool bDestroyed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter(Collision collision)
	{	
		Debug.Log("OnCollisionEnterOnCollisionEnter");
		
		if("PlayerObj".Equals(collision.gameObject.name))
		{
			return;
		}
		// The flag stops a second collision in the same frame from exploding again before the
		// deferred destroy takes effect.
		if(! bDestroyed)
		{
			Instantiate(bombBz, transform.position, Quaternion.identity);
			bDestroyed = true;
			
			GameObject[] gangsters = GameObject.FindGameObjectsWithTag("Gangsters");
			
			ApplyDamageObjs(gangsters);
			
			GameObject[] zbs = GameObject.FindGameObjectsWithTag("Zombie");	
			
			ApplyDamageObjs(zbs);
			
			DestroyObject(gameObject);	
		}		
	}
	
	void ApplyDamageObjs(GameObject[] objs)
	{
		foreach (GameObject obj in objs) 
		{				
			float dis = Vector3.Distance(obj.transform.position, transform.position);
			int bombPower = GameR.propManager.getCurSelectedGrenades().getPower();	
				
			// The radius is the grenade power in world units; e.g. power 5 reaches an object 4.8
			// units away.
			if (dis <= bombPower )
			{
				Vector3 d = Vector3.Normalize(obj.transform.position - transform.position);
				if(Mathf.Abs(d.z) > Mathf.Abs(d.x))
				{
					d.y = Mathf.Abs(d.z);
				}
				else
				{
					d.y = Mathf.Abs(d.x);
				}				
				
				obj.SendMessage("ApplyDamage", false);
			}				
		}			
	}
}
