/*
 * Casts a ray forward each frame to find asteroids. It publishes the aim point through the static
 * Target_Point_Coordinates and the slow-motion state through Slow_Mo_Activated. A miss lets
 * Game_Speed build back up. While laser mode is on and an asteroid is in view, it fires a Laser
 * prefab at most once per 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Laser_Origin_Point : MonoBehaviour
{
	public int Ray_Magnitude = 100;
	public RaycastHit Target_Point;
	public bool Instantiate_Laser = true;
	public bool Asteroid_Detected = false;
	public Transform Current_Asteroid;
	
	/// <summary>
	/// (0,0,100) is the default set on Awake and whenever a hit does not trigger slow motion. A
	/// miss sets (0,0,8) instead.
	/// </summary>
	static public Vector3 Target_Point_Coordinates = new Vector3 (0, 0, 100);
	
	static public bool Slow_Mo_Activated = false;
	
	void Awake ()
	{
		Reset_Static_Variables_Function ();
	}
	
	public virtual void  Reset_Static_Variables_Function ()
	{
		Slow_Mo_Activated = false;
		
		Target_Point_Coordinates = new Vector3 (0, 0, 100);
	}
	
	void Update ()
	{
		Target_Detection_Function ();
		
		StartCoroutine (Instantiate_Laser_Function ());
	}
	
	public virtual void  Target_Detection_Function ()
	{
		if (Physics.Raycast (this.transform.position, this.transform.forward, out Target_Point, Ray_Magnitude))
		{
			if (Target_Point.collider.tag == "Asteroid")
			{
				Asteroid_Detected = true;
				
				Target_Point_Coordinates = Target_Point.point;
				
				Current_Asteroid = Target_Point.collider.transform;
				
				// An asteroid within z 6 while Slow_Mo_Mode is on stops the game speed. It also
				// shortens the ray to 8 so that only close hits hold the stop.
				if ((Asteroid_Detected == true) && (Player_Statistics.Slow_Mo_Mode == true) && (Target_Point_Coordinates.z <= 6))
				{
					Ray_Magnitude = 8;
					
					Slow_Mo_Activated = true;
					
					Player_Statistics.Game_Speed = 0;
				}
				
				else
				{
					Target_Point_Coordinates = new Vector3 (0, 0, 100);
				}
			}
		}
		
		else 
		{
			// When the ray hits nothing, the detection state clears and the speed ramps back up.
			Ray_Magnitude = 100;
			
			Current_Asteroid = null;
			
			Slow_Mo_Activated = false;
			
			Asteroid_Detected = false;
			
			Target_Point_Coordinates = new Vector3 (0, 0, 8);
			
			// The speed rises by max × level per second. At level 1 the max is 100, so full speed
			// returns within one second, and the clamp below caps any overshoot.
			Player_Statistics.Game_Speed += Player_Statistics.Game_Speed_Max * Player_Statistics.Player_Level * Time.deltaTime;
			
			if (Player_Statistics.Game_Speed > Player_Statistics.Game_Speed_Max)
			{
				Player_Statistics.Game_Speed = Player_Statistics.Game_Speed_Max;
			}
		}
	}
	
	public virtual IEnumerator Instantiate_Laser_Function()
	{
		if ((Player_Statistics.Laser_Mode == true) && (Asteroid_Detected == true) && (Instantiate_Laser == true))
		{
			// Firing restores the full ray length, which ends the short range used during slow
			// motion.
			Ray_Magnitude = 100;
			
			Instantiate_Laser = false;
			
			Audio_Controller.Audio_Controller_Instance.Play_Laser_Sound_Function ();
			
			GameObject Load_Object = (GameObject)Resources.Load ("Player_PreFabs/Laser");
			
			Instantiate (Load_Object, this.transform.position, this.transform.rotation);
			
			// The wait uses scaled time, so pausing also holds the fire gate shut.
			yield return new WaitForSeconds (0.2f);
			
			Instantiate_Laser = true;
		}
	}
} 
