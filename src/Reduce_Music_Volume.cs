/*
 * Each frame it sets the AudioSource volume to 0.4 while paused or after game over, and to 1
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Reduce_Music_Volume : MonoBehaviour
{
	void Update ()
	{
		Reduce_Volume_Function ();
	}
	
	public virtual void  Reduce_Volume_Function()
	{
		if ((Game_State.Paused == true) || (Game_State.Game_Over == true))
		{
			audio.volume = 0.4f;
		}
		
		else
		{
			audio.volume = 1;
		}
	}
}
