using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Persistent singleton that keeps the best survival time in the Save_Statistics file.
/// </summary>
[System.Serializable]
public class Save_Load_Statistics : MonoBehaviour
{
	static public Save_Load_Statistics Save_Load_Statistics_Instance;
	
	public float Time_Record = 0;
	
	static string Save_Statistics_Path
	{
		get { return Application.persistentDataPath + "/Save_Statistics"; }
	}
	
	void Awake ()
	{
		Construct_Save_Load_Statistics_Function ();
		
		Load_Statistics_Function ();
	}
	
	public virtual void Construct_Save_Load_Statistics_Function ()
	{
		if (Save_Load_Statistics_Instance == null)
		{
			DontDestroyOnLoad (this.gameObject);
			Save_Load_Statistics_Instance = this;
		}
		
		else if (Save_Load_Statistics_Instance != this)
		{
			Destroy (this.gameObject);
		}
	}
	
	public virtual void Load_Statistics_Function ()
	{
		// Before the first save there is no file and the record stays 0.
		if (File.Exists (Save_Statistics_Path))
		{
			using (FileStream Save_File = File.OpenRead (Save_Statistics_Path))
			{
				Time_Record = ((Save_Statistics)new XmlSerializer (typeof(Save_Statistics)).Deserialize (Save_File)).Time_Record;
			}
		}
	}
	
	public virtual void Save_Statistics_Function ()
	{
		// Only a better run replaces the record.
		if (Player_Statistics.Player_Time > Time_Record)
		{
			Time_Record = Player_Statistics.Player_Time;
		}
		
		Save_Statistics Data = new Save_Statistics ();
		
		Data.Time_Record = Time_Record;
		
		using (FileStream Save_File = File.Create (Save_Statistics_Path))
		{
			new XmlSerializer (typeof(Save_Statistics)).Serialize (Save_File, Data);
		}
	}
}
