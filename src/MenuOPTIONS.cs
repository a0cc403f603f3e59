/*
 * Draws the options screen inside a centred 800x600 group: a button to the controls scene, a back
 * button to the main menu, and two icon boxes, each beside a 0 to 10 slider.
 */
using UnityEngine;

public class MenuOPTIONS : MonoBehaviour {
	private float hSliderValue = 0.0f;
	public float audio;
	public float musica;
	
	public GUISkin miGUI;
	
	void OnGUI()
	{
		GUI.skin=miGUI;
		GUI.BeginGroup(new Rect(Screen.width/2-400,Screen.height/2-300, 800,600));	
		
		if(GUI.Button(new Rect(0,0,260,150),"CONTROLS"))
		{
			Application.LoadLevel("MenuCONTROLS");	
		}
		
		if(GUI.Button(new Rect(50,450,100,100),"","Volver"))
		{
			Application.LoadLevel("Menu");
		}
		
		//AUDIO
		GUI.Box(new Rect (100,150,150,150),"","Audio");
		GUI.Box(new Rect (105,300,140,140),"","Musica");
		// The slider returns the dragged value on each pass, so assigning it back to the field is
		// what keeps the knob where the user left it.
		audio = GUI.HorizontalSlider(new Rect(300, 225, 700, 30),audio, 0.0f, 10.0f);
		musica = GUI.HorizontalSlider(new Rect(300, 375, 700, 30),musica, 0.0f, 10.0f);
		
		
		GUI.EndGroup();
		
		
		
		
	}
}
