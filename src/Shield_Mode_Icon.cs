/*
 * Each frame, shows this GUI texture while Player_Statistics.Shield_Mode is set and hides it
 * otherwise.
 */
using UnityEngine;

public class Shield_Mode_Icon : MonoBehaviour {

	void Update(){
		
		Enable_Shield_Mode_Icon_Function();
		
	}
	
	public void Enable_Shield_Mode_Icon_Function(){
		
		if(Player_Statistics.Shield_Mode)
			guiTexture.enabled = true;
		
		else
			guiTexture.enabled = false;
		
	}
	
}
