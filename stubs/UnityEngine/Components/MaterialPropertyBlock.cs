// Stands in for UnityEngine.MaterialPropertyBlock: named float and colour values handed to a renderer.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MaterialPropertyBlock
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		public void SetColor(string name, Color value)
		{
			colors[name] = value;
		}

		public float GetFloat(string name)
		{
			return floats.TryGetValue(name, out float value) ? value : 0f;
		}

		public Color GetColor(string name)
		{
			return colors.TryGetValue(name, out Color value) ? value : new Color(0f, 0f, 0f, 0f);
		}

		public void Clear()
		{
			floats.Clear();
			colors.Clear();
		}

		internal void CopyTo(MaterialPropertyBlock dest)
		{
			dest.Clear();
			foreach (KeyValuePair<string, float> pair in floats)
				dest.floats[pair.Key] = pair.Value;
			foreach (KeyValuePair<string, Color> pair in colors)
				dest.colors[pair.Key] = pair.Value;
		}
	}
}
