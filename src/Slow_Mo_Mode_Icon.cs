/*
 * Each frame, shows this GUI texture while Player_Statistics.Slow_Mo_Mode is set and hides it
 * otherwise.
 */
using UnityEngine;

public class Slow_Mo_Mode_Icon : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
		Enable_Slow_Mo_Mode_Icon_Function();
	
	}
	
	public void Enable_Slow_Mo_Mode_Icon_Function(){
		
		if(Player_Statistics.Slow_Mo_Mode)
			
			 guiTexture.enabled = true;
		
		else
			
			guiTexture.enabled = false;
			
		
	}
	
}
