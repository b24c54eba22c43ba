/*
 * Each frame this point moves to a random spot near the centre of the plane z = 100 and starts a
 * spawn coroutine. That coroutine instantiates one of the prefabs Player_Pick_Up_1 to 3 when
 * allowed. After a spawn, Spawn stays true for 60 seconds. Spawning also needs player level 2 or
 * higher, no laser or slow-motion mode, and no asteroid touching the point.
 */
using UnityEngine;
using System.Collections;

public class Pick_Up_Spawn_Point : MonoBehaviour {
	
	public int Pick_Up_Number;
	
	public bool Spawn;
	
	public bool Asteroid_Detected;
	
	void OnTriggerEnter(Collider Collider_Object){
		
		if(Collider_Object.gameObject.tag == "Asteroid"){
			
			Asteroid_Detected = true;}
		
	}
	
	void Update () {
		
		StartCoroutine(Spawn_Function());
		
		Position_Function();
		
	}
	
	public IEnumerator Spawn_Function(){
		
		if(!(Spawn || Player_Statistics.Player_Level < 2 || Player_Statistics.Laser_Mode || Player_Statistics.Slow_Mo_Mode
		|| Asteroid_Detected || Game_State.Paused || Game_State.Game_Over || Game_State.Intro)){
			
			Spawn = true;
			
			// Integer Random.Range excludes 4, so the number is 1, 2 or 3.
			Pick_Up_Number = Random.Range(1, 4);
			
				GameObject Load_Object = 
				(GameObject)Resources.Load("Pick_Up_PreFabs/Player_Pick_Up_" + Pick_Up_Number);
			
				Instantiate (Load_Object, transform.position, transform.rotation);
			
			yield return new WaitForSeconds(60);
			
				Spawn = false;
			
			
			
			}
		
		Asteroid_Detected = false;
		
	}
	
	public void Position_Function(){
		
		Vector3 Position;
		
		Position = transform.position;
		Position.z = 100.0f;
		transform.position = Position;
		
		Position = transform.position;
		// x runs from -20 to 20 and y from -10 to 10.
		Position.x = Random.Range(-20, 21);
		transform.position = Position;
		
		Position = transform.position;
		Position.y = Random.Range(-10, 11);
		transform.position = Position;
		
	}
	
}
