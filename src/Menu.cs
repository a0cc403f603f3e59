/*
 * Draws the main menu on each GUI pass: a 1280x800 background box centred on screen, then four
 * image-only buttons in a centred 850x600 group. Exit quits, and the other three load a scene by
 * name.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	private float hSliderValue = 0.0f;
	
	public GUISkin miGUI;
	
	void OnGUI()
	{
		GUI.skin=miGUI;
		GUI.Box(new Rect(Screen.width/2-640,Screen.height/2-400,1280,800),"menu de Pausa","FondoMenu");
		
		// Button rectangles below are measured from this group's top-left corner, so the buttons
		// stay centred with the group on any screen size.
		GUI.BeginGroup(new Rect(Screen.width/2-425,Screen.height/2-300,850,600));
		if(GUI.Button(new Rect(220,50,100,100),"","Exit"))
		{
			Application.Quit();
		}
		
		if(GUI.Button(new Rect(650,300,150,150),"","Play"))
		{
			Application.LoadLevel("peep");
		}
		
		if(GUI.Button(new Rect(110,50,100,100),"","Options"))
		{
			Application.LoadLevel("Menu OPTIONS");
		}
		
		if(GUI.Button(new Rect(0,50,100,100),"","Info"))
		{
			Application.LoadLevel("MenuINFO");
		}
		
		GUI.EndGroup();
	}
}
