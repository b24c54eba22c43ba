/*
 * Each frame this point jumps to a random spot on the plane z = 100 and instantiates an asteroid
 * prefab there unless something blocks it. Blockers are the Spawn flag, an asteroid touching the
 * point, slow motion, pause, game over or intro.
 */
using UnityEngine;

public class Asteroid_Spawn_Point : MonoBehaviour {
	
	public bool Spawn;
	
	public bool Asteroid_Detected;
	
	void OnTriggerEnter(Collider Collider_Object){
		
		if(Collider_Object.gameObject.tag == "Asteroid"){
			
			Asteroid_Detected = true;}
		
	}
	
	void Update () {
		
		Spawn_Function();
		
		Position_Function();
		
	}
	
	public void Spawn_Function(){
		
		if(!(Spawn || Asteroid_Detected || Laser_Origin_Point.Slow_Mo_Activated || Game_State.Paused || Game_State.Game_Over || Game_State.Intro)){
			
			Spawn = true;
			
			
				GameObject Load_Object = (GameObject)Resources.Load("Asteroid_PreFabs/Asteroid");
				Instantiate (Load_Object, transform.position, transform.rotation);
				Spawn = false;
			
			
			
			}
		
		// The flag is cleared after every check, so one asteroid contact blocks only the Update
		// that follows it.
		Asteroid_Detected = false;
		
	}
	
	public void Position_Function(){
		
		Vector3 Position;
		
		Position = transform.position;
		Position.z = 100.0f;
		transform.position = Position;
		
		Position = transform.position;
		// Integer Random.Range excludes the top value, so x runs from -180 to 180 and y from -40
		// to 120.
		Position.x = Random.Range(-180, 181);
		transform.position = Position;
		
		Position = transform.position;
		Position.y = Random.Range(-40, 121);
		transform.position = Position;
		
	}
	
}
