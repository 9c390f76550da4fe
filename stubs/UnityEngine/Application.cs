// Stand-in for the Unity engine: the device's language and network, quitting, links, the log, random numbers
// and PlayerPrefs, only what the scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		Catalan, English, French, Italian, Portuguese, Russian, Spanish, Unknown
	}

	public enum NetworkReachability
	{
		NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		/// <summary>Reachable while the machine has a network interface up.</summary>
		public static NetworkReachability internetReachability => NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		/// <summary>The process's culture (LANG), by the language's English name.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string name = new CultureInfo(CultureInfo.CurrentCulture.TwoLetterISOLanguageName).EnglishName;
				return Enum.TryParse(name, out SystemLanguage language) ? language : SystemLanguage.Unknown;
			}
		}

		public static void Quit()
		{
			Runner.current.quit = true;
		}

		/// <summary>Shows the link on the screen, as the device would open it.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	/// <summary>Kept in a small file, so that a restart reads what the last run wrote.</summary>
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn", "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		public static int GetInt(string key)
		{
			Load();
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Load();
			values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			var lines = new List<string>();
			foreach (var pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		static void Load()
		{
			if (values != null)
				return;
			values = new Dictionary<string, int>();
			if (!File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file))
			{
				int equals = line.LastIndexOf('=');
				values[line.Substring(0, equals)] = int.Parse(line.Substring(equals + 1));
			}
		}
	}
}
