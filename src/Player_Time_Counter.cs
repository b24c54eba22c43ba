/*
 * Shows Player_Statistics.Player_Time under a "Time" heading as minutes, seconds and hundredths.
 * The text refreshes every physics step, and the font is sized from the screen height.
 */
using UnityEngine;
using System;

public class Player_Time_Counter : MonoBehaviour {
		
	public int Minutes;
		
	public int Seconds;
	
	public int Centiseconds;
	
	public float Timer;
	
	public float Text_Scale_Factor;
	
	public string Time_String;

	public Player_Time_Counter () {
	
		Text_Scale_Factor = 0.06f;
	
	}
	
	void Awake () {
		
		Text_Scale_Function();
		
	}
	
	void FixedUpdate () {
		
		Player_Time_Counter_Function();
		
	}
	
	public void Text_Scale_Function(){
		
		GUIText Instance_GUIText = (GUIText)GetComponent(typeof(GUIText));
			Instance_GUIText.fontSize = (int)(Screen.height * Text_Scale_Factor);
		
	}
	
	public void Player_Time_Counter_Function(){
			
			Timer = Player_Statistics.Player_Time;
		
			// The cast applies before the division. For example, 125.678 gives 2 minutes, 5
			// seconds and 67 hundredths, shown as 02:05:67.
			Minutes = (int)Timer/60;
		
			Seconds = (int)Timer%60;
		
			Centiseconds = (int)(Timer*100)%100;
			
			Time_String = "Time" + "\n" 
		
			+ String.Format("{0:00}:{1:00}:{2:00}", Minutes, Seconds, Centiseconds);
		
		((GUIText)GetComponent(typeof(GUIText))).text = Time_String;
			
	}
	
}
