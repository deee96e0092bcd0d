/*
 * Stand-in for Unity's PlayerPrefs: ints, floats and strings kept in one text file (JSON), read at
 * the first use and written on every change, so a save survives a restart. The file is
 * PlayerPrefs.txt in the working folder unless path is set. Missing keys give 0, 0f and "".
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static string file = "PlayerPrefs.txt";
		static Store store;

		public static string path
		{
			get => file;
			set
			{
				file = value;
				store = null;
			}
		}

		static Store Data => store ??= File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();

		internal static void Reload()
		{
			store = null;
		}

		static void Write()
		{
			File.WriteAllText(file, JsonSerializer.Serialize(Data, new JsonSerializerOptions { WriteIndented = true }));
		}

		public static void SetInt(string key, int value)
		{
			Data.Ints[key] = value;
			Write();
		}

		public static void SetFloat(string key, float value)
		{
			Data.Floats[key] = value;
			Write();
		}

		public static void SetString(string key, string value)
		{
			Data.Strings[key] = value;
			Write();
		}

		public static int GetInt(string key)
		{
			return Data.Ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static float GetFloat(string key)
		{
			return Data.Floats.TryGetValue(key, out float value) ? value : 0f;
		}

		public static string GetString(string key)
		{
			return Data.Strings.TryGetValue(key, out string value) ? value : "";
		}

		public static void DeleteKey(string key)
		{
			Data.Ints.Remove(key);
			Data.Floats.Remove(key);
			Data.Strings.Remove(key);
			Write();
		}
	}
}
