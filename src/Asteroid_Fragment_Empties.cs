/*
 * Moves the object along its own z axis at a fixed 40 units per second.
 */
using UnityEngine;

public class Asteroid_Fragment_Empties : MonoBehaviour {
	
	
	void Update () {
		
		Velocity_Function();
		
	}
	
	public void Velocity_Function(){
		
		transform.Translate(new Vector3(0, 0, 40) * Time.deltaTime);
		
	}
	
}
