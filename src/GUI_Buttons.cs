/*
 * Keeps one immediate-mode menu alive across scene loads and draws its buttons according to the
 * loaded scene and the shared Game_State flags. Awake registers the singleton first, then sizes
 * the buttons from the screen. Update refreshes the two setting labels. OnGUI reacts to clicks by
 * changing Game_State, cycling and saving Settings, saving statistics or loading a scene. In the
 * Game scene the buttons form a game-over menu, a pause menu and a quit confirmation; the
 * confirmation takes over once Game_State.Quit is set.
 */
using UnityEngine;

public class GUI_Buttons : MonoBehaviour {
	
	public static GUI_Buttons GUI_Buttons_Instance;
	
	public float Button_Width;
	
	public float Button_Height;
	
	public float Button_X_Position;
	
	public float Button_1_Position;
	
	public float Button_2_Position;
	
	public float Button_3_Position;
	
	public float Button_4_Position;
	
	public Texture2D Button_Background;
	
	public string Auto_Pause_Text;
	
	public string Offset_Orientation_Text;
	
	void Awake () {
		
		Construct_GUI_Buttons_Function();
		
		Configure_GUI_Buttons_Function();
		
	}
	
	void Update () {
		
		Auto_Pause_Text_Function();
		
		Offset_Orientation_Text_Function();
		

	}
	
	/// <summary>
	/// The first instance survives scene loads and becomes the shared instance. Any later copy
	/// destroys its own GameObject, so only one menu draws.
	/// </summary>
	public void Construct_GUI_Buttons_Function(){

			
			if(GUI_Buttons.GUI_Buttons_Instance == null){
				
				DontDestroyOnLoad(gameObject);
				GUI_Buttons.GUI_Buttons_Instance = this;
				
				
			}
			
			else
				
				if(GUI_Buttons.GUI_Buttons_Instance != this){
					
					Destroy(gameObject);
					
				}
		
	}
	
	/// <summary>
	/// Sizes are fractions of the screen, taken once in Awake. On a 1920 by 1080 screen, buttons
	/// are 768 by 108 with X at 576. Their tops sit at 950.4, 820.8, 691.2 and 561.6, so slots 1 to
	/// 4 run from bottom to top.
	/// </summary>
	public void Configure_GUI_Buttons_Function(){
		
		Button_Width = Screen.width * 0.4f;
		
		Button_Height = Screen.height * 0.1f;
		
		Button_1_Position = (Screen.height * 0.88f);
		
		Button_2_Position = (Screen.height * 0.76f);
		
		Button_3_Position = (Screen.height * 0.64f);
		
		Button_4_Position = (Screen.height * 0.52f);
		
		Button_X_Position = (Screen.width * 0.5f - Button_Width * 0.5f);
		
	}
	
	/// <summary>
	/// The style is rebuilt on each OnGUI call. Its font size is 60 percent of the button height,
	/// and one background texture serves all three states.
	/// </summary>
	void OnGUI () {
		
		GUIStyle Buttons_Style = new GUIStyle("button");
		
		Buttons_Style.fontSize = (int)(Button_Height * 0.6f);
		
		Buttons_Style.active.textColor = new Color32(255, 120, 200, 255);
		
		Buttons_Style.hover.textColor = new Color32(255, 120, 200, 255);
		
		Buttons_Style.normal.textColor = new Color32(255, 120, 200, 255);
		
		Buttons_Style.active.background = Button_Background;
		
		Buttons_Style.hover.background = Button_Background;
		
			Buttons_Style.normal.background = Button_Background;
		
		// The main menu uses slots 3, 2 and 1 for Play, the store page and Quit.
		if(Application.loadedLevelName == "Main_Menu"){
		
			if(GUI.Button(new Rect(Button_X_Position, Button_3_Position, Button_Width, Button_Height), "Play", Buttons_Style)){
			
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
				
					Application.LoadLevel("Game");
				
			}
		
			if(GUI.Button(new Rect(Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Buy Ad Free Version", Buttons_Style)){
			
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
				
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.MiraLia.Stripper_On_A_Rocket");
				
			}
		
			if(GUI.Button(new Rect(Button_X_Position, Button_1_Position, Button_Width, Button_Height), "Quit", Buttons_Style)){
			
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
				
					Application.Quit();
				
			}
		
		}
		
		if(Application.loadedLevelName == "Game"){
			
			// The game-over buttons are hidden once Quit is set, so the Yes/No buttons below can
			// reuse slots 2 and 1.
			if(Game_State.Game_Over && !(Game_State.Quit)){
				
				if(GUI.Button(new Rect(Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Save and Retry", Buttons_Style)){
				
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
					
						Save_Load_Statistics.Save_Load_Statistics_Instance.Save_Statistics_Function();
				
						Application.LoadLevel("Game");
					
				}
		
				if(GUI.Button(new Rect(Button_X_Position, Button_1_Position, Button_Width, Button_Height), "Save and Quit", Buttons_Style)){
					
					
						// Setting Quit only switches to the confirmation; statistics are saved
						// when Yes is pressed.
						Game_State.Quit = true;
			
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
					
				}
				
			}
			
			// The pause menu is excluded during game over and during the quit confirmation, so two
			// menus never draw in the same slot.
			if(Game_State.Paused && !(Game_State.Quit) && !(Game_State.Game_Over)){
				
				if(GUI.Button(new Rect(Button_X_Position, Button_4_Position, Button_Width, Button_Height), "Auto Pause: " + Auto_Pause_Text, Buttons_Style)){
					// The label refresh and the save come after the cycle call, so both see its
					// result.
					Settings.Auto_Pause += 1;
						Settings.Settings_Instance.Cycle_Auto_Pause_Function();
						Auto_Pause_Text_Function();
						Settings.Settings_Instance.Save_Settings_Function();
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
						
			}
			
			if(GUI.Button(new Rect(Button_X_Position, Button_3_Position, Button_Width, Button_Height), Offset_Orientation_Text, Buttons_Style)){
					// Same order as Auto Pause: increment, cycle, refresh the label, then save.
					Settings.Target_Offset_Orientation += 1;
						Settings.Settings_Instance.Cycle_Target_Offset_Orientation_Function();
						Offset_Orientation_Text_Function();
						Settings.Settings_Instance.Save_Settings_Function();
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
						
				}
				
			
				if(GUI.Button(new Rect(Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Resume", Buttons_Style)){
				
						Game_State.Paused = false;
					
						Game_State.Auto_Pause_Delay = 0;
					
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
					
				}
		
				if(GUI.Button(new Rect(Button_X_Position, Button_1_Position, Button_Width, Button_Height), "Save and Quit", Buttons_Style)){
					
					
						Game_State.Quit = true;
					
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
					
				}
				
			}
			
			if(Game_State.Quit){
				
				// Game_State is read through its type, so its values carry over the scene load.
				// Yes therefore clears Paused and Auto_Pause_Delay before saving statistics and
				// returning to the main menu.
				if(GUI.Button(new Rect(Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Yes", Buttons_Style)){
				
						Game_State.Paused = false;
					
						Game_State.Auto_Pause_Delay = 0;
					
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
					
						Save_Load_Statistics.Save_Load_Statistics_Instance.Save_Statistics_Function();
					
						Application.LoadLevel("Main_Menu");
					
				}
		
				if(GUI.Button(new Rect(Button_X_Position, Button_1_Position, Button_Width, Button_Height), "No", Buttons_Style)){
					
					
						// Clearing Quit returns control to whichever menu Paused or Game_Over
						// selects.
						Game_State.Quit = false;
					
						Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function();
					
				}
				
			}
					
		
	}
	
}
	
	/// <summary>
	/// Values other than 0 and 1 leave the previous text in place.
	/// </summary>
	public void Auto_Pause_Text_Function(){
		
		if(Settings.Auto_Pause == 1)
			Auto_Pause_Text = "On";
		
		if(Settings.Auto_Pause == 0)
			Auto_Pause_Text = "Off";
		
	}
	
	/// <summary>
	/// Values outside 1 to 3 leave the previous text in place.
	/// </summary>
	public void Offset_Orientation_Text_Function(){
		
		if(Settings.Target_Offset_Orientation == 1)
			Offset_Orientation_Text = "Right Handed";
		
		if(Settings.Target_Offset_Orientation == 2)
			Offset_Orientation_Text = "Centered";
		
		if(Settings.Target_Offset_Orientation == 3)
			Offset_Orientation_Text = "Left Handed";
		
	}
	
}
