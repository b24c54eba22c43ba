using UnityEngine;

/// <summary>
/// Persistent singleton holding the auto pause and aim offset settings, kept in PlayerPrefs.
/// </summary>
[System.Serializable]
public class Settings : MonoBehaviour
{
	static public Settings Settings_Instance;
	
	// 0 Off, 1 On.
	static public int Auto_Pause = 1;
	
	// 1 Right Handed, 2 Centered, 3 Left Handed.
	static public int Target_Offset_Orientation = 1;
	
	void Awake ()
	{
		Construct_Settings_Function ();
		
		Load_Settings_Function ();
	}
	
	public virtual void Construct_Settings_Function ()
	{
		if (Settings_Instance == null)
		{
			DontDestroyOnLoad (this.gameObject);
			Settings_Instance = this;
		}
		
		else if (Settings_Instance != this)
		{
			Destroy (this.gameObject);
		}
	}
	
	public virtual void Load_Settings_Function ()
	{
		// A first run starts with auto pause on and right handed aiming.
		Auto_Pause = PlayerPrefs.GetInt ("Auto_Pause", 1);
		
		Target_Offset_Orientation = PlayerPrefs.GetInt ("Target_Offset_Orientation", 1);
	}
	
	public virtual void Cycle_Auto_Pause_Function ()
	{
		// GUI_Buttons has just added one, so On goes past 1 and wraps to Off.
		if (Auto_Pause > 1)
		{
			Auto_Pause = 0;
		}
	}
	
	public virtual void Cycle_Target_Offset_Orientation_Function ()
	{
		// Left Handed goes past 3 and wraps to Right Handed.
		if (Target_Offset_Orientation > 3)
		{
			Target_Offset_Orientation = 1;
		}
	}
	
	public virtual void Save_Settings_Function ()
	{
		PlayerPrefs.SetInt ("Auto_Pause", Auto_Pause);
		
		PlayerPrefs.SetInt ("Target_Offset_Orientation", Target_Offset_Orientation);
		
		PlayerPrefs.Save ();
	}
}
