/*
 * Holds the global game flags as statics that other scripts read: intro, paused, game over and
 * quit. It lives as a persistent singleton. Every frame Escape toggles pause, the auto-pause check
 * runs, and the intro countdown advances.
 */
using UnityEngine;

[System.Serializable]
public class Game_State : MonoBehaviour
{
	static public Game_State Game_State_Instance;
	
	static public float Auto_Pause_Delay = 0;
	static public float Intro_Timer = 1;
	
	static public bool Quit = false;
	static public bool Intro = true;
	static public bool Paused = false;
	static public bool Game_Over = false;
	
	void Awake ()
	{
		Construct_Game_State_Function ();
		
		// This runs even on a duplicate that is about to be destroyed, so any scene with its own
		// Game_State object resets the flags on load.
		Reset_Static_Variables_Function ();
	}
	
	void Update ()
	{
		Pause_Function ();
		
		Auto_Pause_Function ();
		
		Intro_Timer_Function ();
	}
	
	public virtual void Construct_Game_State_Function ()
	{
		if (Game_State_Instance == null)
		{
			DontDestroyOnLoad (this.gameObject);
			Game_State_Instance = this;
		}
		
		else if (Game_State_Instance != this)
		{
			Destroy (this.gameObject);
		}
	}
	
	public virtual void  Reset_Static_Variables_Function ()
	{
		Quit = false;
		
		Intro = true;
		
		Paused = false;
		
		Game_Over = false;
		
		Intro_Timer = 1;
		
		Auto_Pause_Delay = 0;
	}
	
	public virtual void  Pause_Function()
	{
		if ((Paused == false) && (Input.GetKeyUp (KeyCode.Escape)) && (Game_Over == false))
		{
			Paused = true;
		}
			
		else if ((Paused == true) && (Input.GetKeyUp (KeyCode.Escape)) && (Game_Over == false))
		{
			Paused = false;
			
			Auto_Pause_Delay = 0;
		}
			
		// Time.timeScale is set again every frame, so a timeScale of 0 freezes all motion that
		// uses deltaTime while paused.
		if (Paused == false)
		{
			Time.timeScale = 1;
		}
		
		if (Paused == true)
		{
			Time.timeScale = 0;
		}
	}
	
	public virtual  void Auto_Pause_Function()
	{
		if ((Application.loadedLevelName == "Game")
		&& (Settings.Auto_Pause == 1)
		&& (!Game_Over)
		&& (!Paused)
		&& (!Intro))
		{
			if (Input.touchCount >= 1)
			{
				Auto_Pause_Delay = 0;
			}
			
			if (Input.touchCount == 0)
			{
				// This grows per frame, not per second: 25 frames in a row with no touch reach 1
				// (25 × 0.04). At that point the game pauses and the value is held at 1.
				Auto_Pause_Delay += 0.04f;
			}
			
			if (Auto_Pause_Delay >= 1)
			{
				Paused = true;
				
				Auto_Pause_Delay = 1;
			}
		}
	}
	
	public virtual void  Intro_Timer_Function()
	{
		if ((Intro == true) && (Intro_Timer > 0) && (!Paused))
		{
			// Starting from 1 at 0.2 per second, the intro lasts 5 seconds of unpaused time.
			Intro_Timer -= 0.2f * Time.deltaTime;
		}
		
		if (Intro_Timer <= 0)
		{
			Intro = false;
			
			Intro_Timer = 0;
		}
	}
}
