/*
 * Each frame, builds HUD text from the lives, rounded speed and record in PlayerPrefs, adds a
 * shield line when SHI is 1, shows it in this GUIText and stores it under GUITEXT for the player
 * script's OnGUI.
 */
using UnityEngine;

public class scores : MonoBehaviour {

	public string guit;
	private int Shielded;

	// Use this for initialization
	void Start () {
		guiText.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {

		Shielded = PlayerPrefs.GetInt ("SHI");

		guit = "   Lifes: "+PlayerPrefs.GetInt ("Vidas")+"\n"+
			"   Speed: "+Mathf.RoundToInt(PlayerPrefs.GetFloat ("MoveSpeed"))+"\n"+
				"   Record: " + PlayerPrefs.GetInt("Record") + "\n";
		
		if (Shielded == 1) {
				guit = guit + "   Shield ON!";
		}

		PlayerPrefs.SetString ("GUITEXT", guit);
		guiText.text = (guit);
	}


}
