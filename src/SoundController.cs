using UnityEngine;

/// <summary>
/// Music of the level: loops the level's music, switches to the special track while the player
/// controller says so, and stops once Playing is false.
/// </summary>
public class SoundController : MonoBehaviour {
	public static bool Playing;
	public static bool specialIsPlaying;
	static SoundController current;

	public AudioClip music;
	public AudioClip special;

	// Use this for initialization
	void Start () {
		current = this;
		Playing = true;
		audio.loop = true;
		Switch (music);
	}

	public static void PlaySpecial () {
		specialIsPlaying = true;
		current.Switch (current.special);
	}

	// Update is called once per frame
	void Update () {
		if (!Playing) {
			audio.Stop ();
		} else if (!specialIsPlaying && audio.clip != music) {
			Switch (music);
		}
	}

	void Switch (AudioClip clip) {
		audio.Stop ();
		audio.clip = clip;
		audio.Play ();
	}
}
