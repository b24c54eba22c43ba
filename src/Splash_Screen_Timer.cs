/*
 * On Awake it starts a coroutine that waits 8 seconds of scaled time and then loads the
 * "Main_Menu" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Splash_Screen_Timer : MonoBehaviour
{
	void Awake ()
	{
		StartCoroutine (Splash_Screen_Timer_Function ());
	}
	
	public virtual IEnumerator Splash_Screen_Timer_Function()
	{
		yield return new WaitForSeconds (8);
		
		Application.LoadLevel ("Main_Menu");
	}
}
