// Stand-in for SimpleJSON's JSON: parses text into a JSONNode through System.Text.Json.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			return new JSONNode(JsonNode.Parse(aJSON), true);
		}
	}
}
