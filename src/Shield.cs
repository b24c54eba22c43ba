/*
 * Each frame, shows this object's renderer only while Player_Statistics.Shield_Mode is set.
 */
using UnityEngine;

public class Shield : MonoBehaviour {

	void Update(){
		
		Shield_Render_Function();
		
	}
	
	public void Shield_Render_Function(){
		
		if(Player_Statistics.Shield_Mode) renderer.enabled = true;
		
		if(!Player_Statistics.Shield_Mode) renderer.enabled = false;
		
	}
	
}
