/*
 * Shows the game-over screen: a background box, the last and best scores read from the
 * PartialRecord and Record PlayerPrefs keys that the player script writes, and buttons that load
 * the main menu or the game scene.
 */
using UnityEngine;

public class MenuGAMEOVER : MonoBehaviour {
	
	public GUISkin miGUI;
	
	void OnGUI()
	{
		GUI.skin=miGUI;
		GUI.Box(new Rect(Screen.width/2-640,Screen.height/2-400,1280,800),"menu de Pausa","GameOver");
		
		
		
		GUI.Label(new Rect (925,Screen.height/2,100,100),"Your Score: "+PlayerPrefs.GetInt ("PartialRecord"));
		GUI.Label(new Rect (925,Screen.height/2+40,100,100),"Max. Score: "+PlayerPrefs.GetInt ("Record"));
		
		
		if(GUI.Button(new Rect(815,Screen.height/2+80,100,100),"","Menu1"))
		{
			Application.LoadLevel("Menu");
		}
		
		if(GUI.Button(new Rect(815,Screen.height/3+80,100,100),"","Reiniciar"))
		{
			Application.LoadLevel("peep");
		}
	}
}
