// A plain stand-in for the Unity engine's device services, which are not rebuilt here: only the
// members that the game's scripts and the start call. No browser is opened: a URL is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("Opening URL " + url);
		}
	}

	/// <summary>
	/// Kept in a small file in the working folder, so that values last to the next run as on a device.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return Read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value.ToString();
			File.WriteAllLines(FileName, values.Select(v => v.Key + "=" + v.Value));
		}

		public static void DeleteAll()
		{
			File.Delete(FileName);
		}

		static Dictionary<string, string> Read()
		{
			if (!File.Exists(FileName))
			{
				return new Dictionary<string, string>();
			}
			return File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
		}
	}
}
