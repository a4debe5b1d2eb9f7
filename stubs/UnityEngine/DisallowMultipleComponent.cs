// Stands in for UnityEngine.DisallowMultipleComponent (AddComponent refuses a second one).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DisallowMultipleComponent : Attribute
	{
	}
}
