/*
 * Draws a pause panel centred on screen with resume, restart and menu buttons, labelled music and
 * sound boxes, and a minus and plus button around each of two 0 to 100 sliders.
 */
using UnityEngine;

public class MenuPausa : MonoBehaviour {
	public float audio;
	public float musica;
	public GUISkin mi2GUI;
	
	
	void OnGUI()
	{
		GUI.skin=mi2GUI;
		
		GUI.Box(new Rect (Screen.width/2-200,Screen.height/2-200,400,400),"menu de Pausa");
		
		GUI.Button(new Rect(Screen.width/2-35,Screen.height/2-140,75,75),"","Reanudar");
		GUI.Button(new Rect(Screen.width/2-35,Screen.height/2-50,75,75),"REINICIAR","REINICIAR");
		GUI.Box(new Rect(Screen.width/2-125,Screen.height/2+50,50,50),"musica","musica");
		GUI.Box(new Rect(Screen.width/2-125,Screen.height/2+125,50,50),"audio","audio");
		
		GUI.Button(new Rect(Screen.width/2+100,Screen.height/2+75,20,20),"+");
		GUI.Button(new Rect(Screen.width/2-50,Screen.height/2+75,20,20),"-");
		GUI.Button(new Rect(Screen.width/2+100,Screen.height/2+150,20,20),"+");
		GUI.Button(new Rect(Screen.width/2-50,Screen.height/2+150,20,20),"-");
		
		// Each 120-wide slider spans -25 to +95 from the screen centre, so it sits on the same row
		// as its minus button at -50 and its plus button at +100.
		musica = GUI.HorizontalSlider(new Rect(Screen.width/2-25, Screen.height/2+75, 120, 30),musica, 0.0f, 100.0f);
		audio = GUI.HorizontalSlider(new Rect(Screen.width/2-25, Screen.height/2+150, 120, 30),audio, 0.0f, 100.0f);
		GUI.Button(new Rect(Screen.width/2+125,Screen.height/2-175,50,50),"MENU","MENU");
	}
}
