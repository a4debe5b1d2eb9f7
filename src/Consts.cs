using UnityEngine;

public static class Consts
{
	public static class Platform
	{
		public const int OTHER = 0;

		public const int ANDROID = 1;

		public const int IOS = 2;

		public const int AMAZON = 3;

		/// <summary>
		/// The platform the game runs on, read from Application.platform.
		/// </summary>
		public static int CURRENT
		{
			get
			{
				switch (Application.platform)
				{
					case RuntimePlatform.Android:
						return ANDROID;
					case RuntimePlatform.IPhonePlayer:
						return IOS;
					default:
						return OTHER;
				}
			}
		}
	}

	/// <summary>
	/// The part of the screen not covered by notches and rounded corners, in pixels.
	/// </summary>
	public static Rect GetScreenSafeArea()
	{
		return Screen.safeArea;
	}
}
