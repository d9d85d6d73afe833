// Stand-in for the Unity engine's display, sound, device and storage parts (not rebuilt here):
// nothing is drawn, a sound prints one line, PlayerPrefs lives in PlayerPrefs.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object { }

	public class Animation : Behaviour { }

	/// <summary>Nothing is drawn: a system is alive for its duration after it is enabled.</summary>
	public class ParticleSystem : MonoBehaviour
	{
		public float duration = 1f;
		float startTime;
		void OnEnable() => startTime = Time.time;
		public bool IsAlive(bool withChildren) => Time.time < startTime + duration;
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>Prints one line a sound, e.g. "sound: coin"; nothing while AudioListener.volume is 0.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public void Play() => PlayOneShot(clip);
		public void PlayOneShot(AudioClip sound)
		{
			if (AudioListener.volume != 0f && sound != null) Console.WriteLine("sound: " + sound.name + (sound == clip && loop ? " (loop)" : ""));
		}
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("open: " + url);
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier => Environment.MachineName;
	}

	/// <summary>Kept in PlayerPrefs.txt in the working directory, one key=value a line: read at first use, written by Save.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) prefs[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
				}
				return prefs;
			}
		}

		internal static void Reload() => prefs = null;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => HasKey(key) ? int.Parse(Prefs[key], CultureInfo.InvariantCulture) : defaultValue;
		public static void SetInt(string key, int value) => Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
		public static string GetString(string key, string defaultValue = "") => HasKey(key) ? Prefs[key] : defaultValue;
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static void DeleteAll() => Prefs.Clear();
		public static void Save() => File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
	}

	public static class Social
	{
		static readonly ILocalUser nobody = new LocalUser();
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active?.localUser ?? nobody;
	}

	namespace SocialPlatforms
	{
		public interface ILocalUser { bool authenticated { get; } }
		public interface ISocialPlatform { ILocalUser localUser { get; } }

		/// <summary>A player of a social platform; signed in only when a platform's sign-in says so.</summary>
		public class LocalUser : ILocalUser { public bool authenticated { get; set; } }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}
}
