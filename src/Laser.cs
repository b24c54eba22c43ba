/*
 * Each frame it moves the laser forward along local z at Game_Speed units per second. It destroys
 * itself on touching an Asteroid-tagged collider.
 */
using UnityEngine;

[System.Serializable]
public class Laser : MonoBehaviour
{
	void Update ()
	{
		Velocity_Function ();
	}
	
	public virtual void  Velocity_Function ()
	{
		this.transform.Translate (new Vector3 (0, 0, Player_Statistics.Game_Speed) * Time.deltaTime);
	}
	
	void OnTriggerEnter (Collider Collision_Object)
	{
		if (Collision_Object.gameObject.tag == "Asteroid")
		{
			Destroy (this.gameObject);
		}
	}
}
