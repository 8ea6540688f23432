// A plain stand-in for the Unity engine's audio, which is not rebuilt here: only the members that the
// game's scripts and the start call. There is no sound device: each sound prints one line.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("Sound " + clip.name);
		}

		public void PlayDelayed(float delay)
		{
			isPlaying = true;
			Console.WriteLine((loop ? "Loop " : "Sound ") + clip.name + " after " + delay + " s");
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine("Stop " + clip.name);
		}
	}
}
