/*
 * Flashes a GUI texture when Player_Statistics.New_Record is raised. The texture starts hidden and
 * transparent. When the flag is seen, it becomes fully opaque, the flag is cleared, and the
 * texture then fades out.
 */
using UnityEngine;

public class New_Record_Text : MonoBehaviour {
	
	public float Alpha_Factor;

	public New_Record_Text () {
	
		Alpha_Factor = 0.4f;
	
	}
	
	void Awake () {
		
		Initialize_Alpha_Function();
		
	}
	
	void Update () {
		
		New_Record_Text_Function();

	}
	
	public void Initialize_Alpha_Function(){
		
		Color Texture_Color = guiTexture.color;
		Texture_Color.a = 0;
		guiTexture.color = Texture_Color;
		
		guiTexture.enabled = false;
		
	}
	
	public void New_Record_Text_Function(){
		
		Color Texture_Color;
		
		if(Player_Statistics.New_Record){
			
			Texture_Color = guiTexture.color;
			Texture_Color.a = 1;
			guiTexture.color = Texture_Color;
			
			guiTexture.enabled = true;
			
			Player_Statistics.New_Record = false;}

		if(guiTexture.enabled){
		
			Texture_Color = guiTexture.color;
			// Alpha falls by 0.4 per second, so a flash lasts 2.5 seconds before the texture is
			// disabled at or below zero.
			Texture_Color.a = guiTexture.color.a - (Alpha_Factor * Time.deltaTime);
			guiTexture.color = Texture_Color;
		
			if(guiTexture.color.a <= 0) guiTexture.enabled = false;
		}
		
	}
	
}
