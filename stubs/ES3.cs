// Small working replacement for the Easy Save 3 plug-in: every key lives in one JSON file,
// SaveFile.es3 in the working directory, written on each Save and read on each Load.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

public static class ES3
{
    const string FilePath = "SaveFile.es3";

    public static void Save<T>(string key, T value)
    {
        var data = Read();
        data[key] = JsonSerializer.SerializeToNode(value);
        File.WriteAllText(FilePath, data.ToJsonString());
    }

    public static T Load<T>(string key)
    {
        var data = Read();
        if (!data.ContainsKey(key)) throw new KeyNotFoundException($"Key \"{key}\" was not found in {FilePath}.");
        return data[key].Deserialize<T>();
    }

    public static bool KeyExists(string key) => Read().ContainsKey(key);

    static JsonObject Read() => File.Exists(FilePath) ? JsonNode.Parse(File.ReadAllText(FilePath)).AsObject() : new JsonObject();
}
