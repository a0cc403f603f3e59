// Stand-in for Unity's audio and rendering, which can't be had here: a player hears the sound as
// text on standard output, and a renderer keeps its colours.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>A blank placeholder with a name.</summary>
	public class AudioClip : Object {}

	public class AudioSource {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("audio: plays " + clip.name + (loop ? ", looping" : ""));
		}

		public void Stop()
		{
			if (isPlaying) {
				Console.WriteLine("audio: stops " + clip.name);
			}
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Console.WriteLine("audio: plays " + oneShot.name + " once");
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public class Material {
		/// <summary>Opaque white until set, as Unity's default material.</summary>
		public Dictionary<string, Color32> colors = new Dictionary<string, Color32> { { "_Color", new Color32(255, 255, 255, 255) } };

		public void SetColor(string propertyName, Color32 color)
		{
			colors[propertyName] = color;
		}
	}

	public class Renderer {
		public bool enabled = true;
		public Material material = new Material();
	}
}
