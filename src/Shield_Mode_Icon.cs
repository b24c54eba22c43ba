using UnityEngine;

/// <summary>
/// Shows the shield icon only while shield mode is on.
/// </summary>
public class Shield_Mode_Icon : MonoBehaviour {

	void Update(){
		
		Enable_Shield_Mode_Icon_Function();
		
	}
	
	public void Enable_Shield_Mode_Icon_Function(){
		
		bool Control = true;
		
		if(Player_Statistics.Shield_Mode == Control)
			(guiTexture).enabled = true;
		
		else
			(guiTexture).enabled = false;
		
	}
	
}
