/*
 * A laser pick-up that moves like an asteroid: toward the camera at the game speed and against the
 * cursor's offset. When it touches the player, it sets Player_Statistics.Laser_Mode_Timer to 20,
 * plays the pick-up sound and removes itself. An asteroid touching it is destroyed instead.
 */
using UnityEngine;

public class Laser_Pick_Up : MonoBehaviour {
	
	public float Target_X;
	
	public float Target_Y;
	
	void Update () {
		
		Velocity_Function();
		
		Movement_Function();
		
	}
	
	public void Velocity_Function(){
		
		transform.Translate(new Vector3(0, 0, -Player_Statistics.Game_Speed) * Time.deltaTime);
		
	}
	
	public void Movement_Function(){
		
		if(!(Game_State.Game_Over)){
		
			Target_X = Player_Camera.Cursor_X - (Screen.width * 0.5f);
		
			Target_Y = Player_Camera.Cursor_Y - (Screen.height * 0.5f);
		
			transform.Translate(new Vector3(-Target_X * 0.1f, 0, 0) * Time.deltaTime);
			transform.Translate(new Vector3(0, -Target_Y * 0.1f, 0) * Time.deltaTime);
		
		}
		
	}
	
	void OnTriggerEnter(Collider Collision_Object){
		
		if(Collision_Object.gameObject.tag == "Player"){
			
			Player_Statistics.Laser_Mode_Timer = 20.0f;
			
			Audio_Controller.Audio_Controller_Instance.Play_Player_Pick_Up_Sound_Function();
			
			Destroy (gameObject);}
		
		if(Collision_Object.gameObject.tag == "Asteroid")
			
			Destroy (Collision_Object.gameObject);
		
	}
	
}
