// Stands in for UnityEngine.Debug: lines go to standard output and to EngineHost.Logs.
using System;

namespace UnityEngine
{
	public sealed class Debug
	{
		static string Text(object message)
		{
			return message == null ? "Null" : message.ToString();
		}

		public static void Log(object message) { EngineHost.Log(Text(message)); }
		/// <summary>
		/// Logged like Log here; Unity marks warnings and errors separately.
		/// </summary>
		public static void LogWarning(object message) { EngineHost.Log(Text(message)); }
		public static void LogError(object message) { EngineHost.Log(Text(message)); }

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine(exception);
			EngineHost.Log(exception.GetType().Name + ": " + exception.Message);
		}
	}
}
