/*
 * Each frame, shows this GUI texture while Player_Statistics.Laser_Mode is set and hides it
 * otherwise.
 */
using UnityEngine;

public class Laser_Mode_Icon : MonoBehaviour {

	void Update(){
		
		Enable_Laser_Mode_Icon_Function();
		
	}
	
	public void Enable_Laser_Mode_Icon_Function(){
		
		if(Player_Statistics.Laser_Mode)
			guiTexture.enabled = true;
		
		else
			guiTexture.enabled = false;
		
	}
	
}
