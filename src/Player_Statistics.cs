/*
 * Keeps the run's statistics in statics shared with other scripts. FixedUpdate ticks the mode
 * timers and survival time by a fixed 0.02 per step, so these count seconds only when the physics
 * step is 0.02 s. Update then recomputes the speed cap from the level. Pickups set the mode
 * timers, and the mode functions switch each mode on while its timer is positive.
 */
using UnityEngine;

[System.Serializable]
public class Player_Statistics : MonoBehaviour
{
	static public bool New_Record = false;
	static public bool Laser_Mode = false;
	static public bool Shield_Mode = false;
	static public bool Slow_Mo_Mode = false;
	
	static public int Player_Level = 0;
	
	public int Last_Player_Level = 0;
	
	static public float Game_Speed;
	static public float Player_Time = 0;
	static public float Game_Speed_Max;
	static public float Laser_Mode_Timer = 0;
	static public float Shield_Mode_Timer = 0;
	static public float Slow_Mo_Mode_Timer = 0;
	
	public bool New_Record_Toggle = false;
	
	void Awake ()
	{
		Reset_Static_Variables_Function ();
	}
	
	void FixedUpdate()
	{
		New_Record_Function ();
		
		Laser_Mode_Function ();
		
		Shield_Mode_Function ();
		
		Slow_Mo_Mode_Function ();
		
		Player_Time_Function ();
		
		Player_Level_Function ();
	}

	void Update()
	{
		Game_Speed_Function ();
	}
	
	public virtual void Reset_Static_Variables_Function()
	{
		Player_Level = 0;
		
		Player_Time = 0;
		
		New_Record = false;
		
		Laser_Mode = false;
		
		Shield_Mode = false;
		
		Slow_Mo_Mode = false;
		
		Laser_Mode_Timer = 0;
		
		Shield_Mode_Timer = 0;
		
		Slow_Mo_Mode_Timer = 0;
		
		New_Record_Toggle = false;
	}
	
	public virtual void  New_Record_Function()
	{
		// This fires only when a saved record exists (above 0) and the current time beats it.
		// New_Record_Toggle limits it to once per instance.
		if ((Save_Load_Statistics.Save_Load_Statistics_Instance.Time_Record > 0) && (Player_Time > Save_Load_Statistics.Save_Load_Statistics_Instance.Time_Record) && (!New_Record_Toggle))
		{
			New_Record = true;
			
			New_Record_Toggle = true;
			
			Audio_Controller.Audio_Controller_Instance.Play_New_Record_Sound_Function ();
		}
	}
	
	public virtual void Laser_Mode_Function()
	{
		// The below-zero check comes first, so the step that pushes the timer negative still
		// leaves the mode on. On the next step the mode turns off, the timer is zeroed and the end
		// sound plays. A timer of 20 lasts about 1000 steps.
		if (Laser_Mode_Timer < 0)
		{
			Laser_Mode = false;
			
			Laser_Mode_Timer = 0;
			
			Audio_Controller.Audio_Controller_Instance.Play_Player_Pick_Up_Mode_End_Sound_Function ();
		}
		
		if (Laser_Mode_Timer > 0)
		{
			Laser_Mode = true;
			
			Laser_Mode_Timer -= 0.02f;
		}
	}
	
	public virtual void Shield_Mode_Function()
	{
		if (Shield_Mode_Timer < 0)
		{
			Shield_Mode = false;
			
			Shield_Mode_Timer = 0;
			
			Audio_Controller.Audio_Controller_Instance.Play_Player_Pick_Up_Mode_End_Sound_Function ();
		}
		
		if (Shield_Mode_Timer > 0)
		{
			Shield_Mode = true;
			
			Shield_Mode_Timer -= 0.02f;
		}
	}
	
	public virtual void Slow_Mo_Mode_Function()
	{
		if (Slow_Mo_Mode_Timer < 0)
		{
			Slow_Mo_Mode = false;
			
			Slow_Mo_Mode_Timer = 0;
			
			Audio_Controller.Audio_Controller_Instance.Play_Player_Pick_Up_Mode_End_Sound_Function ();
		}
		
		if (Slow_Mo_Mode_Timer > 0)
		{
			Slow_Mo_Mode = true;
			
			Slow_Mo_Mode_Timer -= 0.02f;
		}
	}
	
	public virtual void  Player_Time_Function()
	{
		if ((!Game_State.Paused) && (!Game_State.Game_Over) && (!Game_State.Intro))
		{
			Player_Time += 0.02f;
		}
	}
	
	public virtual void Player_Level_Function() 
	{
		// The level is whole minutes plus 1: a Player_Time of 125 gives level 3. The first pass
		// raises the level from 0 to 1, which shows the level text but, since the sound needs
		// level 2 or more, plays no sound.
		Player_Level = (int)((Player_Time/60) + 1);
		
		if (Player_Level > Last_Player_Level)
		{
			Last_Player_Level = Player_Level;
			
			Speed_Level_Text.Enable_Speed_Level_Text = true;
			
			if (Player_Level >= 2)
			{
				Audio_Controller.Audio_Controller_Instance.Play_Speed_Level_Sound_Function ();
			}
		}
	}
	
	public virtual void  Game_Speed_Function()
	{
		// The cap is 90 plus 10 per level, so level 1 gives 100 and level 3 gives 120.
		Game_Speed_Max = (Player_Level * 10) + 90;
			
		if (Game_Speed > Game_Speed_Max)
		{
			Game_Speed = Game_Speed_Max;
		}
		
		if (Game_Speed < 0)
		{
			Game_Speed = 0;
		}
		
		// Outside slow-mo the speed is pinned to the cap every frame. Only in slow-mo can
		// Laser_Origin_Point's stop and ramp change it.
		if (Slow_Mo_Mode == false)
		{
			Game_Speed = Game_Speed_Max;
		}
	}
} 
