/*
 * Each frame it forces the named swim animation state to play at speed 1. The object needs an
 * Animation component that has this state.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation : MonoBehaviour
{
	void Update ()
	{
		Animation_Speed_Function ();
	}
	
	public virtual void Animation_Speed_Function()
	{
		animation["Space_Shark_Armature|Shark_Swim"].speed = 1;
	}
}
