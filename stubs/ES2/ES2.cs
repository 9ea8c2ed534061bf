// Working replacement for Easy Save 2 (a store-bought Unity plug-in): only the members that
// src/Userdata.cs calls. Every key is kept in one JSON file, save.json, in the folder that the
// environment variable ES2_DIR names (else the working folder). The file is written at each Save
// and read back by the next start, or whenever it has changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public static class ES2
{
	static string FilePath
	{
		get { return Path.Combine(Environment.GetEnvironmentVariable("ES2_DIR") ?? Directory.GetCurrentDirectory(), "save.json"); }
	}

	static Dictionary<string, JsonElement> store;
	static (string, DateTime) storeOf;

	/// <summary>Every key, as the file holds them now (read again whenever the file has changed).</summary>
	static Dictionary<string, JsonElement> Store()
	{
		var now = (FilePath, File.Exists(FilePath) ? File.GetLastWriteTimeUtc(FilePath) : DateTime.MinValue);
		if (store == null || storeOf != now)
		{
			store = File.Exists(FilePath)
				? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
				: new Dictionary<string, JsonElement>();
			storeOf = now;
		}
		return store;
	}

	static void Put(string key, object value)
	{
		var data = Store();
		data[key] = JsonSerializer.SerializeToElement(value);
		Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
		File.WriteAllText(FilePath, JsonSerializer.Serialize(data));
		storeOf = (FilePath, File.GetLastWriteTimeUtc(FilePath));
	}

	public static void Save<T>(T value, string key) { Put(key, value); }
	public static void Save<T>(T[] value, string key) { Put(key, value); }
	public static bool Exists(string key) { return Store().ContainsKey(key); }
	public static T Load<T>(string key) { return Store()[key].Deserialize<T>(); }
	public static T[] LoadArray<T>(string key) { return Store()[key].Deserialize<T[]>(); }
}
