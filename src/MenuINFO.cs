/*
 * Draws the info screen: a back button that loads the main menu, and one long text label.
 */
using UnityEngine;

public class MenuINFO : MonoBehaviour {
	private float hSliderValue = 0.0f;
	
	public GUISkin miGUI;
	
	void OnGUI()
	{
		GUI.skin=miGUI;
		
		// Unlike the other menus, this button passes a text caption and no style name, so it is
		// drawn with the skin's default button style.
		if(GUI.Button(new Rect(Screen.width/4-365,Screen.height/2+250,100,100),"VOLVER"))
		{
			Application.LoadLevel("Menu");
		}
		
		GUI.Label(new Rect (Screen.width/2-200,Screen.height/4-35,400,400),"Los creadores del equipo Verdanto podríamos ser paraquemitosos, xilemas o simples raíces, sí... esos tallos subterráneos que a través de pelos absorventes extraen los nutrientes del suelo... ¡Pero no! Nada tan emocionante. Somos personas. Un grupo jóven, innovador y con ganas de aprender que decidieron apuntarse juntos a la Global Game Jam 2014 y participar en un proyecto común.");
		
	}
}
