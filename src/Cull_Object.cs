/*
 * Each frame it destroys its object once the object leaves a box: z must stay strictly between 0
 * and 120, x between -200 and 200, and y between -100 and 100. Values on a bound, such as z equal
 * to 0, are culled.
 */
using UnityEngine;

[System.Serializable]
public class Cull_Object : MonoBehaviour
{
	void Update ()
	{
		Cull_Function ();
	}
	
	public virtual void  Cull_Function ()
	{
		if (this.transform.position.z <= 0)
		{
			Destroy (this.gameObject);
		}
		
		if (this.transform.position.z >= 120)
		{
			Destroy (this.gameObject);
		}
		
		if ((this.transform.position.x <= -200)
		||
		(this.transform.position.x >= 200))
		{
			Destroy (this.gameObject);
		}
		
		if ((this.transform.position.y <= -100) 
		||
		(this.transform.position.y >= 100))
		{
			Destroy (this.gameObject);
		}
	}
}
