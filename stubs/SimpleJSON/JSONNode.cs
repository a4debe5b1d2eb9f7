// Stand-in for SimpleJSON's JSONNode over a System.Text.Json node: a missing key or index gives a "lazy" node (null string, Count 0, false).
using System.Globalization;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public class JSONNode
	{
		private static readonly JsonSerializerOptions writeOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		private readonly JsonNode node;
		private readonly bool exists;

		internal JSONNode(JsonNode node, bool exists)
		{
			this.node = node;
			this.exists = exists;
		}

		// Indexing an object or array (or a missing node) gives a node; indexing a value gives null, as in SimpleJSON.
		public JSONNode this[string aKey]
		{
			get
			{
				JsonNode child;
				if (node is JsonObject o)
					return o.TryGetPropertyValue(aKey, out child) ? new JSONNode(child, true) : new JSONNode(null, false);
				return exists ? null : this;
			}
		}

		public JSONNode this[int aIndex]
		{
			get
			{
				if (node is JsonArray a)
					return aIndex >= 0 && aIndex < a.Count ? new JSONNode(a[aIndex], true) : new JSONNode(null, false);
				if (node is JsonObject o)
					return aIndex >= 0 && aIndex < o.Count ? new JSONNode(o.ElementAt(aIndex).Value, true) : null;
				return exists ? null : this;
			}
		}

		public int Count
		{
			get
			{
				if (node is JsonObject o)
					return o.Count;
				return node is JsonArray a ? a.Count : 0;
			}
		}

		// The plain value: a string without quotes, a number in invariant culture, "true"/"false", "null"; "" for objects and arrays.
		public string Value
		{
			get
			{
				if (!exists)
					return "";
				if (node == null)
					return "null";
				if (!(node is JsonValue))
					return "";
				switch (node.GetValueKind())
				{
					case JsonValueKind.String:
						return node.GetValue<string>();
					case JsonValueKind.Number:
						return node.GetValue<double>().ToString(CultureInfo.InvariantCulture);
					default:
						return node.GetValueKind() == JsonValueKind.True ? "true" : "false";
				}
			}
		}

		public bool AsBool
		{
			get
			{
				if (!exists || node == null)
					return false;
				bool v;
				if (bool.TryParse(Value, out v))
					return v;
				return !string.IsNullOrEmpty(Value);
			}
		}

		// JSON text: a string node keeps its quotes.
		public override string ToString()
		{
			if (!exists || node == null)
				return "null";
			return node.ToJsonString(writeOptions);
		}

		public static implicit operator string(JSONNode d)
		{
			return d == null || !d.exists || d.node == null ? null : d.Value;
		}
	}
}
