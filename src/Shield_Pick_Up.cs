/*
 * A shield pickup that moves toward the player at Game_Speed along local -z. It also drifts
 * opposite to the cursor's offset from screen centre, so steering moves it relative to the player.
 * Touching the player sets the shield timer to 20, plays the pickup sound and destroys the pickup.
 * Touching an asteroid destroys the asteroid.
 */
using UnityEngine;

[System.Serializable]
public class Shield_Pick_Up : MonoBehaviour
{
	public float Target_X = 0;
	public float Target_Y = 0;
	
	void Update()
	{
		Velocity_Function ();
		Movement_Function ();
	}
	
	public virtual void  Velocity_Function()
	{
		this.transform.Translate (new Vector3 (0, 0, -Player_Statistics.Game_Speed) * Time.deltaTime);
	}
	
	public virtual void Movement_Function()
	{
		if (Game_State.Game_Over == false)
		{
			// Example: a screen 1920 wide with Cursor_X at 1160 gives Target_X 200, so the pickup
			// moves -20 local x units per second.
			Target_X = Player_Camera.Cursor_X - (Screen.width * 0.5f);
			Target_Y = Player_Camera.Cursor_Y - (Screen.height * 0.5f);
			
			this.transform.Translate (new Vector3 (-Target_X * 0.1f * Time.deltaTime, 0, 0));
			this.transform.Translate (new Vector3 (0, -Target_Y * 0.1f * Time.deltaTime, 0));
		}
	}
	
	void OnTriggerEnter (Collider Collision_Object)
	{
		if (Collision_Object.gameObject.tag == "Player")
		{
			Player_Statistics.Shield_Mode_Timer = 20;
			
			Audio_Controller.Audio_Controller_Instance.Play_Player_Pick_Up_Sound_Function ();
			
			Destroy (this.gameObject);
		}
		
		if (Collision_Object.gameObject.tag == "Asteroid")
		{
			Destroy (Collision_Object.gameObject);
		}
	}
}
