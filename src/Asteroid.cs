/*
 * Drives one asteroid. On Awake it picks a random size for each axis. Each frame it moves toward
 * the camera at the shared game speed and drifts opposite the cursor's offset from screen centre.
 * When it touches the player, a player projectile or an active shield, it spawns a debris prefab
 * and destroys itself; touching the player also sends a message to the Player object and ends the
 * game.
 */
using UnityEngine;

public class Asteroid : MonoBehaviour {
	
	public int Scale; 
	
	public float Target_X;
	
	public float Target_Y;
	
	public GameObject Load_Debris;
	
	public Transform Instantiate_Debris;
	
	void Awake(){
		
		Scale_Function();
		
	}
	
	void Update () {
		
		Velocity_Function();
		
		Movement_Function();
		
	}
	
	public void Scale_Function(){
		
		Vector3 Local_Scale;
		
		// Integer Random.Range excludes the upper bound, so each axis gets 4 to 8. Scale keeps
		// only the last draw, the z value, and the debris is later sized from it.
		Scale = Random.Range(4,9);
		Local_Scale = transform.localScale;
		Local_Scale.x = Scale;
		transform.localScale = Local_Scale;
		
		Scale = Random.Range(4,9);
		Local_Scale = transform.localScale;
		Local_Scale.y = Scale;
		transform.localScale = Local_Scale;
		
		Scale = Random.Range(4,9);
		Local_Scale = transform.localScale;
		Local_Scale.z = Scale;
		transform.localScale = Local_Scale;
		
	}
	
	public void Velocity_Function(){
		
		transform.Translate(new Vector3(0, 0, -Player_Statistics.Game_Speed) * Time.deltaTime);
		
	}
	
	public void Movement_Function(){
		
		if(!(Game_State.Game_Over)){
		
			// This is the cursor's offset from screen centre in pixels. On a 1920-wide screen with
			// the cursor at 1000, Target_X is 40, so the asteroid moves 4 units per second toward
			// negative x.
			Target_X = Player_Camera.Cursor_X - (Screen.width * 0.5f);
		
			Target_Y = Player_Camera.Cursor_Y - (Screen.height * 0.5f);
		
			transform.Translate(new Vector3(-Target_X * 0.1f, 0, 0) * Time.deltaTime);
			transform.Translate(new Vector3(0, -Target_Y * 0.1f, 0) * Time.deltaTime);
		
		}
		
	}
	
	void OnTriggerEnter(Collider Collision_Object){
		
		if(Collision_Object.gameObject.tag == "Player"){
			
			GameObject.Find("Player").SendMessage("Spawn_Stripper_Fragments_Function");
			
			Game_State.Game_Over = true;
			
		}
		
		// The debris must be created before Destroy so that it takes this asteroid's position,
		// rotation and Scale.
		if(Collision_Object.gameObject.tag == "Player" || Collision_Object.gameObject.tag == "Player_Projectile")
		{
		Load_Debris = (GameObject)Resources.Load("Asteroid_PreFabs/Asteroid_Debris");
		Instantiate_Debris = ((GameObject)Instantiate (Load_Debris, transform.position, transform.rotation)).transform;
		Instantiate_Debris.transform.localScale = new Vector3(Scale, Scale, Scale);
		Destroy (gameObject);}
		
		if(Collision_Object.gameObject.tag == "Shield" && Player_Statistics.Shield_Mode){
			
			Load_Debris = (GameObject)Resources.Load("Asteroid_PreFabs/Asteroid_Debris");
			Instantiate_Debris = ((GameObject)Instantiate (Load_Debris, transform.position, transform.rotation)).transform;
			Instantiate_Debris.transform.localScale = new Vector3(Scale, Scale, Scale);
			Destroy (gameObject);}
		
	}
	
}
