/*
 * Debris left by a destroyed asteroid. It plays the shatter sound once when created. Each frame it
 * then moves like an asteroid: toward the camera at the shared game speed and against the cursor's
 * offset from screen centre, until the game is over.
 */
using UnityEngine;

public class Asteroid_Debris : MonoBehaviour {
	
	public float Target_X;
	
	public float Target_Y;
	
	void Awake () {
		
		Audio_Controller.Audio_Controller_Instance.Play_Asteroid_Shatter_Sound_Function();
		
	}
	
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
	
}
