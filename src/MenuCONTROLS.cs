/*
 * Draws the controls screen: three image buttons stacked on the left, a back button that loads the
 * options scene, and three text labels beside the buttons, all placed from fractions of the screen
 * size.
 */
using UnityEngine;

public class MenuCONTROLS : MonoBehaviour {
	private float hSliderValue = 0.0f;
	
	public GUISkin miGUI;
	
	void OnGUI()
	{
		GUI.skin=miGUI;
		
		if(GUI.Button(new Rect(Screen.width/2-500,Screen.height/2+25,150,150),"","Oculus")){}
		
		if(GUI.Button(new Rect(Screen.width/2-500,Screen.height/3,150,150),"","Xbox")){}
		
		if(GUI.Button(new Rect(Screen.width/2-500,Screen.height/4-100,150,150),"","Keyboard")){}
		
		// At 1920x1080 this places the back button at x=115, y=790.
		if(GUI.Button(new Rect(Screen.width/4-365,Screen.height/2+250,100,100),"","Volver"))
		{
			Application.LoadLevel("Menu OPTIONS");
		}
		
		
		
		GUI.Label(new Rect (Screen.width/2-250,Screen.height/4-35,400,400),"LABEL1/////////////////");
		GUI.Label(new Rect (Screen.width/2-250,Screen.height/3+65,400,400),"LABEL2/////////////////");
		GUI.Label(new Rect (Screen.width/2-250,Screen.height/3+240,400,400),"LABEL2/////////////////");
	}
}
