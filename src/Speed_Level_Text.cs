/*
 * Announces the player level for two seconds whenever the static Enable_Speed_Level_Text flag is
 * raised. Update starts the coroutine every frame. The coroutine that sees the flag clears it at
 * once, so one raise yields one announcement: show the text, wait two seconds, hide it.
 */
using UnityEngine;
using System.Collections;

public class Speed_Level_Text : MonoBehaviour {
	
	public float Text_Scale_Factor;
	
	public static bool Enable_Speed_Level_Text;

	public Speed_Level_Text () {
	
		Text_Scale_Factor = 0.06f;
	
	}
	
	void Awake () {
		
		Text_Scale_Function();
		
	}
	
	public void Text_Scale_Function(){
		
		GUIText Instance_GUIText = (GUIText)GetComponent(typeof(GUIText));
			Instance_GUIText.fontSize = (int)(Screen.height * Text_Scale_Factor);
		
	}
	
	void Update () {
		
		StartCoroutine(Enable_Speed_Level_Text_Function());

	}
	
	public IEnumerator Enable_Speed_Level_Text_Function(){
		
		if(Enable_Speed_Level_Text){
			
			Enable_Speed_Level_Text = false;
			
			guiText.enabled = true;
			
			guiText.text = "SPEED LEVEL " + Player_Statistics.Player_Level;
			
			yield return new WaitForSeconds(2);
			
			guiText.enabled = false;
		
	}
		
}
}
