using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the clips by name: button, coin, not_money, wear, rain, train, ship, japangi, type.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager GetInstance;

	public List<AudioClip> Clips = new List<AudioClip>();

	AudioSource source;

	void Awake()
	{
		GetInstance = this;
		source = GetComponent<AudioSource>();
	}

	/// <summary>
	/// A looped clip keeps playing (the rain); the others play once over it.
	/// </summary>
	public void PlaySound(string name, bool loop = false)
	{
		AudioClip clip = Clips.Find(c => c.name == name);
		if (loop)
		{
			source.clip = clip;
			source.loop = true;
			source.Play();
		}
		else
		{
			source.PlayOneShot(clip);
		}
	}
}
