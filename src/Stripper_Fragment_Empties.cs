/*
 * Each frame it moves along local z at one unit per second, regardless of game speed.
 */
using UnityEngine;

[System.Serializable]
public class Stripper_Fragment_Empties : MonoBehaviour
{
	void Update ()
	{
		Velocity_Function ();
	}
	
	public virtual void  Velocity_Function()
	{
		this.transform.Translate (new Vector3 (0, 0, 1) * Time.deltaTime);
	}
}
