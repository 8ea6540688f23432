/*
 * Plays one-shot sounds through one shared AudioSource and loops through one AudioSource per name,
 * added on first use and reused after.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioPlayerPRO : MonoBehaviour
{
	public static AudioPlayerPRO Instance;

	private AudioSource soundSource;
	private Dictionary<string, AudioSource> loopSources = new Dictionary<string, AudioSource>();

	void Awake()
	{
		Instance = this;
		soundSource = gameObject.AddComponent<AudioSource>();
	}

	public void PlaySound(AudioClip clip)
	{
		soundSource.PlayOneShot(clip);
	}

	/// <summary>
	/// Loops are kept by name: a second call with the same name replaces that loop.
	/// </summary>
	public void PlayLoopSound(AudioClip clip, float delay, string name)
	{
		// Stopping first makes a replaced loop print its stop before the new loop starts; an
		// unknown name stops nothing.
		StopLoopSound(name);
		if (!loopSources.ContainsKey(name))
		{
			loopSources[name] = gameObject.AddComponent<AudioSource>();
		}
		AudioSource source = loopSources[name];
		source.clip = clip;
		source.loop = true;
		source.PlayDelayed(delay);
	}

	public void StopLoopSound(string name)
	{
		AudioSource source;
		if (loopSources.TryGetValue(name, out source) && source.isPlaying)
		{
			source.Stop();
		}
	}
}
