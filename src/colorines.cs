/*
 * Tints this object's material. While the EPI flag in PlayerPrefs is 1, it picks a random
 * half-transparent colour every tenth frame; otherwise it resets to opaque white each frame.
 */
using UnityEngine;

public class colorines : MonoBehaviour {
	private int i;
	private byte R;
	private byte G;
	private byte B;
	int Epilepsia;

	// Use this for initialization
	void Start () {
		i=0;
	}

	// Update is called once per frame
	void Update () {
		Epilepsia= PlayerPrefs.GetInt ("EPI");

		if (Epilepsia==1) {

			i++;
			if(i>=10)
			{
				// The integer overload of Random.Range excludes its maximum, so each channel is 0
				// to 254.
				R =  (byte)Random.Range(0, 255);
				G =  (byte)Random.Range(0, 255);
				B =  (byte)Random.Range(0, 255);
				Debug.Log(R+" : "+G+" : "+B);

				renderer.material.SetColor("_Color", new Color32(R,G,B,128));

				i=0;
			}

		}
		else
		{
			renderer.material.SetColor("_Color", new Color32(255,255,255,255));
			i=0;
		}


	}




}
