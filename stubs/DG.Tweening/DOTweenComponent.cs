// Stand-in for DOTween's DOTweenComponent: the hidden driver that advances the playing tweens each frame in scaled time.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	internal class DOTweenComponent : MonoBehaviour
	{
		private static DOTweenComponent instance;
		private readonly List<Tween> tweens = new List<Tween>();

		internal static void Add(Tween t)
		{
			// Made again after EngineHost.Reset destroyed it, with no tween left from before.
			if (instance == null)
			{
				GameObject go = new GameObject("[DOTween]");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<DOTweenComponent>();
			}
			if (!instance.tweens.Contains(t))
				instance.tweens.Add(t);
		}

		internal static void Remove(Tween t)
		{
			if (instance != null)
				instance.tweens.Remove(t);
		}

		private void Update()
		{
			foreach (Tween t in tweens.ToArray())
			{
				// A tween starts moving in the frame after the one it was made in.
				if (t.createdFrame == Time.frameCount || !tweens.Contains(t))
					continue;
				if (t.Goto(t.elapsed + Time.deltaTime))
					tweens.Remove(t);
			}
		}
	}
}
