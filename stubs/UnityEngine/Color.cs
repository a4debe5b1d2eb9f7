// Stands in for UnityEngine.Color, with Unity's HSV conversions.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public static void RGBToHSV(Color rgbColor, out float H, out float S, out float V)
		{
			if (rgbColor.b > rgbColor.g && rgbColor.b > rgbColor.r)
				RGBToHSVHelper(4f, rgbColor.b, rgbColor.r, rgbColor.g, out H, out S, out V);
			else if (rgbColor.g > rgbColor.r)
				RGBToHSVHelper(2f, rgbColor.g, rgbColor.b, rgbColor.r, out H, out S, out V);
			else
				RGBToHSVHelper(0f, rgbColor.r, rgbColor.g, rgbColor.b, out H, out S, out V);
		}

		static void RGBToHSVHelper(float offset, float dominant, float c1, float c2, out float H, out float S, out float V)
		{
			V = dominant;
			if (V == 0f)
			{
				S = 0f;
				H = 0f;
				return;
			}
			float delta = V - Math.Min(c1, c2);
			if (delta != 0f)
			{
				S = delta / V;
				H = offset + (c1 - c2) / delta;
			}
			else
			{
				S = 0f;
				H = offset + (c1 - c2);
			}
			H /= 6f;
			if (H < 0f)
				H += 1f;
		}

		public static Color HSVToRGB(float H, float S, float V)
		{
			return HSVToRGB(H, S, V, true);
		}

		public static Color HSVToRGB(float H, float S, float V, bool hdr)
		{
			Color c = white;
			if (S == 0f)
				c.r = c.g = c.b = V;
			else if (V == 0f)
				c.r = c.g = c.b = 0f;
			else
			{
				float h = H * 6f;
				int sector = (int)Math.Floor(h);
				float t = h - sector;
				float v1 = V * (1f - S), v2 = V * (1f - S * t), v3 = V * (1f - S * (1f - t));
				switch (sector)
				{
					case 0: case 6: c.r = V; c.g = v3; c.b = v1; break;
					case 1: c.r = v2; c.g = V; c.b = v1; break;
					case 2: c.r = v1; c.g = V; c.b = v3; break;
					case 3: c.r = v1; c.g = v2; c.b = V; break;
					case 4: c.r = v3; c.g = v1; c.b = V; break;
					case 5: case -1: c.r = V; c.g = v1; c.b = v2; break;
				}
				if (!hdr)
				{
					c.r = Mathf.Clamp01(c.r);
					c.g = Mathf.Clamp01(c.g);
					c.b = Mathf.Clamp01(c.b);
				}
			}
			return c;
		}
	}
}
