/*
 * Shows the saved Time_Record from Save_Load_Statistics once, on Awake, in the form "Record:
 * mm:ss:cc". Later changes to the record appear only when the object is created again.
 */
using UnityEngine;
using System;

public class Player_Time_Record : MonoBehaviour {
		
	public int Minutes;
		
	public int Seconds;
	
	public int Centiseconds;
	
	public float Timer;
	
	public float Text_Scale_Factor;
	
	public string Time_String;

	public Player_Time_Record () {
	
		Text_Scale_Factor = 0.06f;
	
	}
	
	void Awake () {
		
		Text_Scale_Function();
		
		Player_Time_Record_Function();
		
	}
	
	public void Text_Scale_Function(){
		
		GUIText Instance_GUIText = (GUIText)GetComponent(typeof(GUIText));
			// At a factor of 0.06, a 1080-pixel-high screen gets a 64-point font because the cast
			// drops the fraction of 64.8.
			Instance_GUIText.fontSize = (int)(Screen.height * Text_Scale_Factor);
		
	}
	
	public void Player_Time_Record_Function(){
			
			Timer = Save_Load_Statistics.Save_Load_Statistics_Instance.Time_Record;
		
			Minutes = (int)Timer/60;
		
			Seconds = (int)Timer%60;
		
			Centiseconds = (int)(Timer*100)%100;
		
			Time_String = String.Format("Record: " + "{0:00}:{1:00}:{2:00}", Minutes, Seconds, Centiseconds);
		
		((GUIText)GetComponent(typeof(GUIText))).text = Time_String;
			
	}
	
}
