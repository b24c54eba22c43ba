/*
 * After the intro, and while not paused, it places the player at Player_Camera.Player_Coordinates
 * each frame. On touching an asteroid it destroys the object named Star_Streak_Particles and then
 * the player.
 */
using UnityEngine;

[System.Serializable]
public class Player_Controls : MonoBehaviour
{
	void Update ()
	{
		Movement_Function ();
	}
	
	public virtual void  Movement_Function()
	{
		if ((Game_State.Intro == false) && (!Game_State.Paused))
		{
			this.transform.position = Player_Camera.Player_Coordinates;
		}
	}
	
	void OnTriggerEnter (Collider Collision_Object)
	{
		if (Collision_Object.gameObject.tag == "Asteroid")
		{
			Destroy (GameObject.Find ("Star_Streak_Particles"));
			
			Destroy (this.gameObject);
		}
	}
}
