/*
 * During the intro, and while not paused, it turns the pivot's yaw toward zero at 36 degrees per
 * second. Once the intro ends, it pins the yaw to zero each frame.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Pivot_Point : MonoBehaviour
{
	void Update ()
	{
		Camera_Intro_Rotation_Function ();
	}
	
	public virtual void  Camera_Intro_Rotation_Function ()
	{
		if (Game_State.Intro == true)
		{
			// For example, a starting yaw of 90 reaches 0 after 2.5 seconds of unpaused time.
			if ((this.transform.localEulerAngles.y > 0) && (!Game_State.Paused))
			{
				this.transform.localEulerAngles = new Vector3 (this.transform.localEulerAngles.x, (this.transform.localEulerAngles.y - 36f * Time.deltaTime), this.transform.localEulerAngles.z);
			}
		}
		
		if (Game_State.Intro == false)
		{
			this.transform.localEulerAngles = new Vector3 (this.transform.localEulerAngles.x, 0f, this.transform.localEulerAngles.z);
		}
	}
}
