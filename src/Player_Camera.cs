/*
 * Turns the mouse into the player's world position. Target_Function shifts the mouse by
 * Target_Offset into the static Cursor_X and Cursor_Y. Player_Coordinates_Function then takes the
 * point 2 units along the main camera's ray through that cursor. Player_Controls reads
 * Player_Coordinates, and the pickups read the cursor. It also raises the camera during the intro,
 * then pins its local position to (0,1,-2).
 */
using UnityEngine;

[System.Serializable]
public class Player_Camera : MonoBehaviour
{
	static public Vector2 Mouse_Position = new Vector2(0,0);
	static public Vector3 Player_Coordinates = new Vector3(0,0,0);
	
	public int Target_Offset = 0;
	public int Player_Ray_Magnitude = 2;
	
	static public int Cursor_X = 0;
	static public int Cursor_Y = 0;
	
	static public RaycastHit Target_Point;
	
	void Awake ()
	{
		Target_Offset_Function ();
		
		Reset_Static_Variables_Function ();
	}
	
	void Update ()
	{
		Target_Function ();
		
		Player_Coordinates_Function ();
		
		Camera_Intro_Transform_Function ();
	}
	
	public virtual void Target_Offset_Function ()
	{
		// The offset is set once on Awake at 30% of screen height, for example 324 pixels at a
		// height of 1080.
		Target_Offset = (int)(Screen.height * 0.3f);
	}
	
	public virtual void Reset_Static_Variables_Function ()
	{
		Cursor_X = 0;
		
		Cursor_Y = 0;
		
		Mouse_Position = new Vector2 (0,0);
		
		Player_Coordinates =  new Vector3 (0,0,0);
	}
	
	public virtual void  Target_Function ()
	{
		Mouse_Position = Input.mousePosition;
		
		Cursor_Y = (int)(Mouse_Position.y + Target_Offset);
		
		// Orientation 1 shifts the cursor left, 2 leaves it, and 3 shifts it right; any other
		// value keeps the old Cursor_X. Example: mouse (500,200) with offset 324 and orientation 1
		// gives cursor (176,524).
		if (Settings.Target_Offset_Orientation == 1)
		{
			Cursor_X = (int)(Mouse_Position.x - Target_Offset);
		}
		
		if (Settings.Target_Offset_Orientation == 2)
		{
			Cursor_X = (int)Mouse_Position.x;
		}

		if (Settings.Target_Offset_Orientation == 3)
		{
			Cursor_X = (int)(Mouse_Position.x + Target_Offset);
		}
	}
	
	public virtual void  Camera_Intro_Transform_Function()
	{
		if ((Game_State.Intro == true) && (!Game_State.Paused))
		{
			// The camera rises 0.2 units per second until its local y reaches 1.
			if (this.transform.localPosition.y < 1)
			{
				this.transform.localPosition = new Vector3 (this.transform.localPosition.x, (this.transform.localPosition.y + 0.2f * Time.deltaTime), this.transform.localPosition.z);
			}
		}
			
		if (Game_State.Intro == false)
		{
			this.transform.localPosition = new Vector3 (0, this.transform.localPosition.y, this.transform.localPosition.z);
			this.transform.localPosition = new Vector3 (this.transform.localPosition.x, 1, this.transform.localPosition.z);
			this.transform.localPosition = new Vector3 (this.transform.localPosition.x, this.transform.localPosition.y, -2);
		}
	}
	
	public virtual void Player_Coordinates_Function()
	{	
		// The cursor is in screen pixels. A scene camera tagged MainCamera must exist for
		// Camera.main to return it.
		Player_Coordinates = Camera.main.ScreenPointToRay (new Vector2(Cursor_X, Cursor_Y)).GetPoint (Player_Ray_Magnitude);
	}
}
