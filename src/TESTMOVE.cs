/*
 * Drives the player in the game scene. Each frame it moves the player and its follow camera
 * forward at a slowly rising speed, applies keyboard and joystick rotation to both, runs a
 * countdown clock, and publishes score, speed, lives and effect flags through PlayerPrefs for the
 * HUD and effect scripts. Trigger contacts branch on the other collider's tag to add or remove
 * points, change speed, add or remove time, grant a shield or start a pulsing field-of-view
 * effect, while an Untagged hit or an expired clock costs a life through LostLife, and zero lives
 * loads the game-over scene.
 */
using UnityEngine;

public class TESTMOVE : MonoBehaviour
{
	public Light PointyLight;
	/// <summary>
	/// Seconds between FPS and score updates in Update; with 0.5, the score grows in half-second
	/// steps.
	/// </summary>
	public float updateInterval = 0.5F;
	public float moveSpeed = 1;
	public float turnSpeed = 50;
	
	public GUISkin SKIN ;
	public OVRCameraController followCamera;
	
	public OVRGUI OVRG = new OVRGUI();
	
	//BEGIN game
	public int Xoc;
	/// <summary>
	/// Running score kept as a float: pickups add or subtract fixed amounts, and Update adds
	/// elapsed time multiplied by moveSpeed.
	/// </summary>
	public float puntuacion;
	/// <summary>
	/// Seconds added to the clock: TIME pickups add ExtraTime, BAD2 pickups subtract it, and clock
	/// expiry adds the amount needed to restart it.
	/// </summary>
	public float TimeBonus;
	private float lastInterval; //Last interval end in realtime
	public float frames; // Frames accumulated for this interval
	public float fps; //Current FPS
	/// <summary>
	/// Realtime sampled once per Update and shared by the clock, effect and interval checks.
	/// </summary>
	public float timeNow;
	
	//EPILEPSY
	public float EpilTimeout = 12; //tiempo minimo que durara el efecto de epilepsia
	/// <summary>
	/// Realtime when the latest BAD1 pickup started the effect, so a second pickup restarts the
	/// timeout.
	/// </summary>
	public float EpilTime;
	public bool Epilepsia;
	public bool Shield;
	
	/// <summary>
	/// Highest moveSpeed seen during this run; SaveRecord stores it, rounded, as the current score.
	/// </summary>
	public float PartialRecord;
	public int MaxRecord;
	public float ExtraTime=10;
	
	
	public AudioClip GoodSound;
	public AudioClip BadSound;
	public AudioClip DeadSound;
	public AudioClip GameOverSound;
	
	/// <summary>
	/// Frames left in the hit cooldown; it is set to 50, so at 60 frames per second the cooldown
	/// lasts about 0.83 seconds.
	/// </summary>
	private int delay;
	
	public float TotalTime=1000;
	public float TimeLeft=1000;
	/// <summary>
	/// Lives, mirrored in the Vidas PlayerPrefs key, which LostLife reads back before decrementing.
	/// </summary>
	public int vidas=3;
	
	/// <summary>
	/// Added to the player position each frame to place the camera; a zero offset keeps the camera
	/// on the player.
	/// </summary>
	public Vector3 cameraFollowOffset = new Vector3
		(0.0f, 0.0f, 0.0f);
	
	/// <summary>
	/// Current vertical field of view during the effect, stepped by 5 between 70 and 100; fovi
	/// gives the direction, with 1 widening and 0 narrowing.
	/// </summary>
	float fov = 90F;
	int fovi = 1;
	
	//END Game
	
	
	
	private bool Dead;

	// Use this for initialization
	//_____________________________________________________________________________
	void Start ()
	{	
		// Start resets the run (score, lives, speeds, effect flags and clock) and writes the
		// starting values to PlayerPrefs, so the HUD scripts read them from the first frame.
		PartialRecord =0;
		MaxRecord = PlayerPrefs.GetInt ("Record");
		
		// This overrides the Inspector value, so each run begins with a 10000-second clock.
		TotalTime =10000;
		SoundController.specialIsPlaying = false;
		// Lives are written first and then read back, so vidas and the Vidas key both start at 3.
		PlayerPrefs.SetInt("Vidas", 3);
		vidas=PlayerPrefs.GetInt("Vidas");
	
		puntuacion = 0;
		PlayerPrefs.SetInt("Puntuacion",0);
		// Starting the interval at the current realtime makes the first FPS sample count only
		// frames from this run.
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
		
		moveSpeed = 25;
		turnSpeed = 50;
		
		Epilepsia = false;
		
		Shield = false;
		PlayerPrefs.SetInt("EPI", 0);
		PlayerPrefs.SetInt("SHI", 0);
		
		TimeLeft = TotalTime;
		
		followCamera.VerticalFOV = 90;
		
		Dead=false;
		
		
		
		
	}
	//__________________________________________________________________
	
	void SaveRecord()
	{
		// Records are measured in moveSpeed, not in puntuacion. For example, at speed 37.6 both
		// keys can become 38: PartialRecord only rises during a run, and Record only changes when
		// the speed beats the stored best.
		MaxRecord = PlayerPrefs.GetInt("Record");
		if (moveSpeed > PartialRecord) {
			PartialRecord = moveSpeed;
			PlayerPrefs.SetInt ("PartialRecord", Mathf.RoundToInt (moveSpeed));
		}
		if (moveSpeed > MaxRecord) {
			PlayerPrefs.SetInt ("Record", Mathf.RoundToInt (moveSpeed));
		}
		
	}
	//___________________________________________________________________
	
	void LostLife()
	{
		// Records are saved before speed is reset, because they are taken from the current
		// moveSpeed.
		SaveRecord();
		Epilepsia = false;
		moveSpeed = 25;
		turnSpeed = 50;
		
		// Player and camera move to the same spawn point and aim at the same target, so with a
		// zero offset they stay aligned.
		transform.position = new Vector3 (0,171, -435);
		transform.LookAt(new Vector3 (0,5,100));
		
		followCamera.transform.position = new Vector3 (0,171, -435);
		followCamera.transform.LookAt(new Vector3 (0,5,100));
		
		// vidas is reloaded from PlayerPrefs before decrementing, so the stored key holds the
		// count; reaching zero is handled by the game-over check in Update, not here.
		vidas=PlayerPrefs.GetInt("Vidas");
		
		audio.PlayOneShot (DeadSound);
		
		vidas--;
		PlayerPrefs.SetInt("Vidas",vidas);
		Debug.Log("Vidas."+vidas);
	}
	
	
	
	
	//_________________________________________________________________
	void OnTriggerEnter (Collider other)
	{
		// Each tag is tested independently, and a collider carries one tag, so at most one pickup
		// branch runs per contact.
		if (other.tag == "COCO")
		{
			audio.PlayOneShot(GoodSound);
			puntuacion += 1000;
			
			// Hiding the renderer and destroying only the Collider component leaves the object in
			// the scene, invisible and unable to trigger again.
			other.renderer.enabled = false;
			Destroy (other);
			
		}
		if (other.tag == "BAD1")
		{
			audio.PlayOneShot(BadSound);
			puntuacion -= 500;
			
			other.renderer.enabled = false;
			Destroy (other);
			
			// Setting Epilepsia starts the field-of-view pulse, and Update ends it EpilTimeout
			// seconds after EpilTime.
			Epilepsia = true;
			
			
			SoundController.PlaySpecial();
			
			PlayerPrefs.SetInt("EPI", 1);
			EpilTime = Time.realtimeSinceStartup;
			
		}
		if (other.tag == "SHIELD")
		{
			audio.PlayOneShot(GoodSound);
			puntuacion += 500;
			
			other.renderer.enabled = false;
			Destroy (other);
			
			Shield = true;
			
			PlayerPrefs.SetInt("SHI", 1);
			
		}
		if (other.tag == "SLOW")
		{
			audio.PlayOneShot(GoodSound);
			puntuacion += 500;
			
			other.renderer.enabled = false;
			Destroy (other);
			
			// Cuts speed by a third, so 30 becomes 20.
			moveSpeed -= moveSpeed/3 ;
		}
		
		if (other.tag == "TIME")
		{
			audio.PlayOneShot(GoodSound);
			puntuacion += 500;
			
			other.renderer.enabled = false;
			Destroy (other);
			
			TimeBonus+= ExtraTime;
		}
		
		if (other.tag == "BAD2")
		{
			audio.PlayOneShot(BadSound);
			puntuacion -= 500;
			other.renderer.enabled = false;
			Destroy (other);
			
			TimeBonus-= ExtraTime;
		}
		
		if (other.tag == "BAD3")
		{
			audio.PlayOneShot(BadSound);
			puntuacion += 500;
			other.renderer.enabled = false;
			Destroy (other);
			
			// Raises speed by a third, so 30 becomes 40; this tag still adds 500 points.
			moveSpeed+= moveSpeed/3;
		}
		
		
		// Untagged colliders act as obstacles. Both branches need Xoc to be 0, and each then sets
		// Xoc with a 50-frame delay, so repeated contacts during the cooldown do nothing.
		if (other.tag == "Untagged")
		{
			
			//Death if not shield
			if (Shield == false)
			{
				if(Xoc==0)
				{
					delay=50;
					Xoc=1;
					LostLife();
				}
			}
			
			//If shield lost
			if (Shield == true)
			{
				// With a shield, the hit uses up the shield instead of a life: the player is
				// pushed back by 30 frames' worth of travel, the camera follows, and speed drops
				// to a third, so 60 becomes 20.
				if(Xoc==0)
				{
					delay=50;
					Xoc=1;
					Shield = false;
					PlayerPrefs.SetInt("SHI", 0);
					// Records are saved at the speed from before the drop.
					SaveRecord();
					
					
					transform.Translate(Vector3.back * moveSpeed * 30 * Time.deltaTime);
					followCamera.transform.position = transform.position + cameraFollowOffset;
					
					moveSpeed /= 3;
				}
			}
			
		}
		
		
		
	}
	
	//_________________________________________________________
	
	void OnGUI()
	{
		// Draws the HUD text that the scores component builds and stores under GUITEXT.
		GUI.skin = SKIN;
		GUI.Label (new Rect (200,160, 400, 400), PlayerPrefs.GetString("GUITEXT"));
	}
	
	//______________________________________________________________
	void Update()
	{
		
		// Once Dead is set, all per-frame work stops while the game-over scene loads.
		if (Dead==true)
		{
			return;
		}
		
		
		frames++;
		timeNow = Time.realtimeSinceStartup;
		
		// For example, TotalTime 10000, 30 seconds since startup and a bonus of 10 give 9980 left;
		// the clock counts from application start, not from scene load.
		TimeLeft = TotalTime - timeNow + TimeBonus;
		PlayerPrefs.SetFloat("TIMELEFT", TimeLeft);
		
		
		
		// The cooldown counts down once per frame, so its real length depends on the frame rate.
		if(Xoc==1)
		{
			delay-=1;
			if(delay<=0)
			{
				delay=0;
				Xoc=0;
			}
		}
		
		// Copies the effect flag into SoundController every frame.
		SoundController.specialIsPlaying = Epilepsia;
		
		
		
		
		//Epilepsy Effect.
		if(Epilepsia==true)
		{
			
			PlayerPrefs.SetInt("EPI", 1);
			
			PlayerPrefs.SetFloat("EPITIME", (timeNow-EpilTime));
			
			// The effect ends once EpilTimeout (12) seconds have passed since EpilTime.
			if((timeNow - EpilTime) >= EpilTimeout)
			{
				Epilepsia=false;
			}
			
			// fov moves 5 per frame between 70 and 100. At 100 it turns and steps down in the same
			// frame; at 70 it holds for one frame, because the upward checks run before the turn.
			// fov keeps its value after the effect, so the next effect resumes from there.
			if(fov>=100 && fovi==1) {fovi=0;}
			if(fov<100 && fovi==1) {fov=fov + 5;}
			
			if(fov<=70 && fovi==0) {fovi=1;}
			if(fov>70 && fovi==0) {fov=fov - 5;}
			
			followCamera.VerticalFOV=fov;
			
			
			
		}
		else
		{
			PlayerPrefs.SetInt("EPI", 0);
			
			PlayerPrefs.SetFloat("EPITIME", 0);
			
			followCamera.VerticalFOV=90;
		}
		
		
		//Actualizaremos la info del jugador cada updateInterval segundos
		if (timeNow > lastInterval + updateInterval)
		{
			fps = frames/(timeNow-lastInterval);
			frames = 0;
			
			puntuacion+=(timeNow-lastInterval)*(moveSpeed);
			
			PlayerPrefs.SetFloat("FPS", fps);
			
			PlayerPrefs.SetInt("Puntuacion", Mathf.RoundToInt(puntuacion));
			lastInterval = timeNow;
		}
		
		
		///////// GAME OVER
		if(vidas==0)
		{
			Dead=true;
			SoundController.Playing = false;
			audio.PlayOneShot(GameOverSound);
			transform.position = new Vector3 (0,5,0);
			Application.LoadLevel("MenuGAMEOVER");
		}
		

		if (vidas > 0) {
			// Speed grows by 0.01 per frame with no cap here, and turn speed by 0.05 per frame up
			// to 200.
			moveSpeed +=0.01f;
			if(turnSpeed>=200)
			{
				turnSpeed=200;
			}
			else
			{
				turnSpeed +=0.05f;
			}
			
			PlayerPrefs.SetFloat("MoveSpeed", moveSpeed);
			PlayerPrefs.SetFloat("TurnSpeed", turnSpeed);
			
			//Actualizavelocidad
			if (Input.GetKey (KeyCode.A)) {
				moveSpeed /= 10;
			}
			
			
			//CONTROLES TECLADO
			//ROTACIONES
			if (Input.GetKey (KeyCode.UpArrow)) {
				// Each key rotates the player and the camera by the same angle, turnSpeed degrees
				// per second scaled by frame time, so their orientations stay matched.
				transform.Rotate (Vector3.left, -turnSpeed * Time.deltaTime);
				followCamera.transform.Rotate (Vector3.left,
				                               -turnSpeed * Time.deltaTime);
			}
			
			if (Input.GetKey (KeyCode.DownArrow)) {
				transform.Rotate (Vector3.right, -turnSpeed * Time.deltaTime);
				followCamera.transform.Rotate (Vector3.right,
				                               -turnSpeed * Time.deltaTime);
			}
			
			if (Input.GetKey (KeyCode.LeftArrow)) {
				transform.Rotate (Vector3.up, -turnSpeed * Time.deltaTime);
				followCamera.transform.Rotate (Vector3.up,
				                               -turnSpeed * Time.deltaTime);
			}
			
			if (Input.GetKey (KeyCode.RightArrow)) {
				transform.Rotate (Vector3.down, -turnSpeed * Time.deltaTime);
				followCamera.transform.Rotate (Vector3.down,
				                               -turnSpeed * Time.deltaTime);
			}
			if (Input.GetKey (KeyCode.Z)) {
				transform.Rotate (Vector3.back, -turnSpeed * Time.deltaTime);
				followCamera.transform.Rotate (Vector3.back,
				                               -turnSpeed * Time.deltaTime);
			}
			if (Input.GetKey (KeyCode.X)) {
				transform.Rotate (Vector3.forward, -turnSpeed * Time.deltaTime);
				followCamera.transform.Rotate (Vector3.forward,
				                               -turnSpeed * Time.deltaTime);
			}
			
			//velocidad
			if (Input.GetKey (KeyCode.Q)) {
				moveSpeed += 10;
				if(moveSpeed >=100)
				{
					moveSpeed=100;
				}
				
				turnSpeed += 50;
				if(turnSpeed >=200)
				{
					turnSpeed=200;
				}
				
				
				
			}
			if (Input.GetKey (KeyCode.A)) {
				moveSpeed -= 10;
			}
			
			//CONTROLES JOYSTICK
			if (Input.GetAxis ("JHorizontal") == 0) {
				PlayerPrefs.SetFloat ("X_Force", 0);
			}
			if (Input.GetAxis ("JHorizontal") > 0.0002f) {
				Debug.Log ("J horizonal RIGHT");
				transform.Rotate (Vector3.down, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JHorizontal")));
				followCamera.transform.Rotate (Vector3.down, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JHorizontal")));
				PlayerPrefs.SetFloat ("X_Force", Input.GetAxis ("JHorizontal") * 100);
			}
			if (Input.GetAxis ("JHorizontal") < -0.0002f) {
				Debug.Log ("J horizonal LEFT");
				transform.Rotate (Vector3.up, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JHorizontal")));
				followCamera.transform.Rotate (Vector3.up, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JHorizontal")));
				PlayerPrefs.SetFloat ("X_Force", Input.GetAxis ("JHorizontal") * 100);
			}
			
			if (Input.GetAxis ("JVertical") == 0) {
				PlayerPrefs.SetFloat ("Y_Force", 0);
			}
			if (Input.GetAxis ("JVertical") > 0.0002f) {
				Debug.Log ("J horizonal UP");
				transform.Rotate (Vector3.left, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JVertical")));
				followCamera.transform.Rotate (Vector3.left, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JVertical")));
				PlayerPrefs.SetFloat ("Y_Force", Input.GetAxis ("JVertical") * 100);
			}
			if (Input.GetAxis ("JVertical") < -0.0002f) {
				Debug.Log ("J horizonal DOWN");
				transform.Rotate (Vector3.right, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JVertical")));
				followCamera.transform.Rotate (Vector3.right, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JVertical")));
				PlayerPrefs.SetFloat ("Y_Force", Input.GetAxis ("JVertical") * 100);
			}
			if (Input.GetAxis ("JZeta") == 0) {
				PlayerPrefs.SetFloat ("Z_Force", 0);
			}
			if (Input.GetAxis ("JZeta") > 0.0002f) {
				Debug.Log ("J Zeta RIGHT");
				transform.Rotate (Vector3.forward, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JZeta")));
				followCamera.transform.Rotate (Vector3.forward, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JZeta")));
				PlayerPrefs.SetFloat ("Z_Force", Input.GetAxis ("JZeta") * 100);
			}
			if (Input.GetAxis ("JZeta") < -0.0002) {
				Debug.Log ("J Zeta LEFT");
				transform.Rotate (Vector3.back, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JZeta")));
				followCamera.transform.Rotate (Vector3.back, -turnSpeed * Time.deltaTime * Mathf.Abs (Input.GetAxis ("JZeta")));
				PlayerPrefs.SetFloat ("Z_Force", Input.GetAxis ("JZeta") * 100);
			}
			
			
			//Movimiento hacia adelante
			
			
			transform.Translate (Vector3.forward * moveSpeed
			                     * Time.deltaTime);
			
			// The camera is placed after the player moves, so it matches this frame's position.
			followCamera.transform.position = transform.position +
				cameraFollowOffset;
			
			// For example, TimeLeft -0.02 with TotalTime 10000 adds 10000.02 to the bonus, and
			// then a life is taken.
			if (TimeLeft<=0)
			{
				// The bonus carries the restart, as TimeLeft is worked out again from the clock.
				TimeBonus += TotalTime - TimeLeft;
				TimeLeft = TotalTime;
				LostLife();
			}
			
		}
		
		
		
	}
	
	
	
	
	//END VOID UPDATE
	
}
