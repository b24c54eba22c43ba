/*
 * Spins the asteroid mesh at a constant rate per axis, in degrees per second, picked at random
 * once on Awake.
 */
using UnityEngine;

public class Asteroid_Mesh : MonoBehaviour {
	
	public int Angular_Velocity_X;
	
	public int Angular_Velocity_Y;
	
	public int Angular_Velocity_Z;
	
	public int Angular_Velocity_Max;
	
	public int Angular_Velocity_Min;
	
	/// <summary>
	/// Integer Random.Range excludes the maximum, so these bounds give whole rates from -200 to 200
	/// inclusive.
	/// </summary>
	public Asteroid_Mesh() {
		
		Angular_Velocity_Max = 201;
		Angular_Velocity_Min = -200;
		
	}

	void Awake(){
		
		Set_Rotation_Function();
		
	}
	
	void Update () {

		Rotation_Function();

	}
	
	public void Set_Rotation_Function(){
		
		Angular_Velocity_X = Random.Range(Angular_Velocity_Min, Angular_Velocity_Max);
		
		Angular_Velocity_Y = Random.Range(Angular_Velocity_Min, Angular_Velocity_Max);
		
		Angular_Velocity_Z = Random.Range(Angular_Velocity_Min, Angular_Velocity_Max);
		
	}
	
	public void Rotation_Function(){
		
		transform.Rotate(new Vector3(Angular_Velocity_X, Angular_Velocity_Y, Angular_Velocity_Z) * Time.deltaTime);
		
	}
	
}
