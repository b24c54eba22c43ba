/*
 * Loads the Stripper_Fragments prefab from Resources and creates it at this object's position and
 * rotation, keeping its transform in Instantiate_Fragments. The class has no Unity event methods,
 * so the spawn happens only when the method is invoked.
 */
using UnityEngine;

[System.Serializable]
public class Spawn_Stripper_Fragments : MonoBehaviour
{
	public GameObject Load_Fragments;
		
	public Transform Instantiate_Fragments;
	
	public virtual void  Spawn_Stripper_Fragments_Function ()
	{
		Load_Fragments = (GameObject)Resources.Load ("Player_PreFabs/Stripper_Fragments");
			
		Instantiate_Fragments = ((GameObject)Instantiate (Load_Fragments, this.transform.position, this.transform.rotation)).transform;
	}
}
