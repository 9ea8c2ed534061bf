// Working replacement for Easy Save 2 (a store-bought Unity plug-in): only the members that
// src/Userdata.cs calls. Every key is kept in one JSON file, save.json, in the folder that the
// environment variable ES2_DIR names (else the working folder). The file is written at each Save
// and read back by the next start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public static class ES2
{
	static Dictionary<string, JsonElement> store;
	static string storePath;

	static string FilePath
	{
		get { return Path.Combine(Environment.GetEnvironmentVariable("ES2_DIR") ?? Directory.GetCurrentDirectory(), "save.json"); }
	}

	static Dictionary<string, JsonElement> Store()
	{
		string path = FilePath;
		if (store == null || storePath != path)
		{
			storePath = path;
			store = File.Exists(path)
				? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
				: new Dictionary<string, JsonElement>();
		}
		return store;
	}

	static void Put(string key, object value)
	{
		var data = Store();
		data[key] = JsonSerializer.SerializeToElement(value);
		Directory.CreateDirectory(Path.GetDirectoryName(storePath));
		File.WriteAllText(storePath, JsonSerializer.Serialize(data));
	}

	public static void Save<T>(T value, string key) { Put(key, value); }
	public static void Save<T>(T[] value, string key) { Put(key, value); }
	public static bool Exists(string key) { return Store().ContainsKey(key); }
	public static T Load<T>(string key) { return Store()[key].Deserialize<T>(); }
	public static T[] LoadArray<T>(string key) { return Store()[key].Deserialize<T[]>(); }
}
