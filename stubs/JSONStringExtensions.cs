// Stand-in for the JSON helper's string extension: a JSON object's members as strings (non-string values as their JSON text), through System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

public static class JSONStringExtensions
{
	public static Dictionary<string, string> DeserializeJSONStringDictionary(this string json)
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		using (JsonDocument doc = JsonDocument.Parse(json))
		{
			foreach (JsonProperty p in doc.RootElement.EnumerateObject())
				result[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
		}
		return result;
	}
}
