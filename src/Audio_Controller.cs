/*
 * Plays the game's sound effects and random voice clips from one object that survives scene loads.
 * Awake keeps the first instance as Audio_Controller_Instance and destroys any later copy, and
 * other scripts reach the play methods through that static. Update starts the voice-clip coroutine
 * every frame. Play_Voice_Clip closes after a clip starts, so only one clip plays per wait. Clips
 * play only in the "Game" scene and only before game over.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Audio_Controller : MonoBehaviour
{
	public AudioClip Laser_Sound;
	public AudioClip Button_Sound;
	public AudioClip Voice_Clip_Sound;
	public AudioClip New_Record_Sound;
	public AudioClip Speed_Level_Sound;
	public AudioClip Player_Pick_Up_Sound;
	public AudioClip Laser_Mode_End_Sound;
	public AudioClip Asteroid_Shatter_Sound;
	
	public int Voice_Clip_Number = 1;
	public int Voice_Clip_Spacing = 8;
	
	public int Previous_Voice_Clip_Number = 1;
	
	public bool Play_Voice_Clip = true;
	
	static public Audio_Controller Audio_Controller_Instance;
	
	public virtual IEnumerator Play_Voice_Clips_Function()
	{
		if ((Application.loadedLevelName == "Game") && (!Game_State.Game_Over) && (Play_Voice_Clip == true))
		{
			Play_Voice_Clip = false;
			
			// Both numbers start at 1, so the first call always draws. Random.Range with ints
			// excludes the top bound, so clips are 1 to 6 and never the same one twice in a row.
			while (Voice_Clip_Number == Previous_Voice_Clip_Number)
			{
				Voice_Clip_Number = Random.Range (1, 7);
			}
			
			Previous_Voice_Clip_Number = Voice_Clip_Number;
			
			Voice_Clip_Sound = (AudioClip)Resources.Load ("Sound_FX/Voice_Clips/Voice_Clip_" + Voice_Clip_Number);
			
			audio.clip = Voice_Clip_Sound;
			
			audio.PlayOneShot (Voice_Clip_Sound);
			
			// The integer range gives a pause of 8 to 16 seconds before the gate reopens.
			Voice_Clip_Spacing = Random.Range (8, 17);
			
			yield return new WaitForSeconds (Voice_Clip_Spacing);
			
			Play_Voice_Clip = true;
		}
	}
	
	public virtual void Play_Laser_Sound_Function() 
	{
		audio.PlayOneShot (Laser_Sound);
	}
	
	public virtual void Play_Button_Sound_Function() 
	{
		audio.PlayOneShot (Button_Sound);
	}
	
	public virtual void Play_New_Record_Sound_Function() 
	{
		audio.PlayOneShot (New_Record_Sound);
	}	
	
	public virtual void Play_Speed_Level_Sound_Function() 
	{
		audio.PlayOneShot (Speed_Level_Sound);
	}
	
	public virtual void Play_Player_Pick_Up_Sound_Function() 
	{
		audio.PlayOneShot (Player_Pick_Up_Sound);
	}
	
	public virtual void Play_Player_Pick_Up_Mode_End_Sound_Function() 
	{
		audio.PlayOneShot (Laser_Mode_End_Sound);
	}
	
	public virtual void Play_Asteroid_Shatter_Sound_Function() 
	{
		audio.PlayOneShot (Asteroid_Shatter_Sound);
	}
	
	void Awake ()
	{
		Construct_Audio_Controller_Function ();
	}
	
	void Update ()
	{
		// A new coroutine starts each frame, but while the gate is closed or the scene is not
		// "Game" it returns at once.
		StartCoroutine (Play_Voice_Clips_Function ());
	}
	
	public virtual void  Construct_Audio_Controller_Function ()
	{
		// The first instance is kept. A duplicate that wakes in a later scene destroys its own
		// object, so only one audio source plays effects.
		if (Audio_Controller_Instance == null)
		{
			DontDestroyOnLoad (this.gameObject);
			Audio_Controller_Instance = this;
		}
		
		else if (Audio_Controller_Instance != this)
		{
			Destroy (this.gameObject);
		}
	}
}
