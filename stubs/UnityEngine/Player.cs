// A stand-in for the Unity engine: sound, time, saved preferences, the log and quitting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	// The sound device is not rebuilt: a clip played is noted by its name in Engine.sounds.
	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.sounds.Add(clip.name);
		}

		public void Stop() { }
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Engine.frameCount * deltaTime; } }
	}

	// Kept in a plain text file, a key and its value a line, read back on the next run.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(path)
						? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
						: new Dictionary<string, string>();
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.ContainsKey(key) && int.TryParse(Values[key], out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			return Values.ContainsKey(key) ? Values[key] : "";
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
		}

		// A new run reads the file again.
		internal static void Reload()
		{
			values = null;
		}
	}

	public static class Debug
	{
		// Standard error stands for the engine's log.
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void Quit()
		{
			Engine.quit = true;
		}
	}
}
