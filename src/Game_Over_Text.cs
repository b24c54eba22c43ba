/*
 * Each frame it shows this GUI texture only while Game_State.Game_Over is true.
 */
using UnityEngine;

[System.Serializable]
public class Game_Over_Text : MonoBehaviour
{
	void Update ()
	{
		Enable_Texture_Function ();
	}
	
	public virtual void  Enable_Texture_Function ()
	{
		if (Game_State.Game_Over == false)
		{
			this.guiTexture.enabled = false;
		}
		
		if (Game_State.Game_Over == true)
		{
			this.guiTexture.enabled = true;
		}
	}
}
