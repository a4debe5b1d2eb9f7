/*
 * Exercises the popup manager, the static game event hub, pooled audio voices and two timed effect
 * players by building game objects in code and driving a simulated engine clock through
 * EngineHost. Each test first calls EngineHost.Reset, then advances time with Frame or RunSeconds
 * so that Update loops, delays and destroy requests take effect before the asserts run. Manager
 * builds one Game object carrying GameManager, GameData, an AudioController and the
 * FPPopupManager, so the manager's open sound lands in that controller's voices. Popups are built
 * inactive and count as shown once activeSelf turns true.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupTests
{
	/// <summary>
	/// Builds a mono clip at 1000 samples per second, so the sample count is seconds times 1000:
	/// 0.5 seconds gives 500 samples, a clip exactly half a second long. The int cast truncates, so
	/// fractions of a millisecond are lost.
	/// </summary>
	static AudioClip Clip(string name, float seconds)
	{
		return AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);
	}

	static FPPopupManager Manager(out AudioController audio)
	{
		GameObject game = new GameObject("Game");
		game.AddComponent<GameManager>();
		// The clip named open is the one the first voice of the returned audio controller is
		// expected to hold once any popup shows.
		game.AddComponent<GameData>().popupOpen = Clip("open", 0.5f);
		audio = game.AddComponent<AudioController>();
		return game.AddComponent<FPPopupManager>();
	}

	static T Popup<T>(string name) where T : FPPopup
	{
		GameObject go = new GameObject(name);
		// Deactivating before AddComponent holds back the component's Awake and OnEnable until the
		// manager activates the object.
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	[Fact]
	public void AddedPopupsPlayLastAddedFirstThenCompleteTheSet()
	{
		EngineHost.Reset();
		FPPopupManager m = Manager(out AudioController audio);
		FPPopup a = Popup<FPPopup>("a"), b = Popup<FPPopup>("b"), c = Popup<FPPopup>("c");
		a.sound = Clip("pop", 0.2f);
		// AddPopup returns true when the popup is shown at once; the popup's own sound is recorded
		// by EngineHost, while the open sound goes to the pooled voices.
		Assert.True(m.AddPopup(a, null, null));
		Assert.True(a.gameObject.activeSelf);
		Assert.Contains(a.sound, EngineHost.PlayedClips);
		Assert.Equal("open", audio.voices[0].audioSource.clip.name);
		// Later additions wait on a stack, so c, added last, shows before b once a stops.
		m.AddPopup(b, null, null);
		m.AddPopup(c, null, null);
		Assert.False(b.gameObject.activeSelf || c.gameObject.activeSelf);
		a.Stop();
		Assert.False(a.gameObject.activeSelf);
		Assert.True(c.gameObject.activeSelf);
		c.Stop();
		Assert.True(b.gameObject.activeSelf);
		// Keep the last set, because finishing it clears currentPopupSet.
		PopupSet last = m.currentPopupSet;
		b.Stop();
		Assert.True(last.isFinished && m.currentPopupSet == null);
		// One frame lets the destroy requests of the autodeleting sets run; Unity's overloaded ==
		// then reports the destroyed popups as null.
		EngineHost.Frame();
		Assert.True(a == null && b == null && c == null);
		// A set whose popup was destroyed is skipped and leaves no set current.
		m.AddPopup(a, null, null);
		FPPopup d = Popup<FPPopup>("d");
		m.AddPopup(d, null, null);
		Assert.True(d.gameObject.activeSelf);
	}

	[Fact]
	public void AddPopupIsRefusedWhileTheDelayRuns()
	{
		EngineHost.Reset();
		FPPopupManager m = Manager(out AudioController audio);
		// A positive delay on the shared GameManager makes AddPopup refuse; the refused call
		// neither activates the popup nor plays the open sound.
		GameManager.my.popupDelayInSeconds = 0.5;
		FPPopup a = Popup<FPPopup>("a");
		Assert.False(m.AddPopup(a, null, null));
		Assert.False(a.gameObject.activeSelf);
		Assert.Empty(audio.voices);
		// After 0.6 seconds the 0.5 second delay has counted down and is expected to sit at
		// exactly zero, so the same popup is then accepted.
		EngineHost.RunSeconds(0.6f);
		Assert.Equal(0.0, GameManager.my.popupDelayInSeconds);
		Assert.True(m.AddPopup(a, null, null));
	}

	[Fact]
	public void UpdateStartsAWaitingSetOnlyOnceTheDelayIsZero()
	{
		EngineHost.Reset();
		FPPopupManager m = Manager(out AudioController audio);
		GameManager.my.popupDelayInSeconds = 0.5;
		FPPopup a = Popup<FPPopup>("a");
		// Pushing a set straight onto the stack bypasses AddPopup's refusal; the manager's Update
		// must start it by itself.
		m.popupSets.Push(new PopupSet { popup = a });
		EngineHost.RunSeconds(0.25f);
		Assert.False(a.gameObject.activeSelf);
		// 0.25 plus 0.3 passes the 0.5 second delay, so this Update finds the delay at zero and
		// starts the set.
		EngineHost.RunSeconds(0.3f);
		Assert.True(a.gameObject.activeSelf);
	}

	[Fact]
	public void TimedTextPopupShowsItsTextAndStopsAfterItsDuration()
	{
		EngineHost.Reset();
		FPPopupManager m = Manager(out AudioController audio);
		FPTimedTextPopup p = Popup<FPTimedTextPopup>("timed");
		p.textField = new GameObject("Text").AddComponent<Text>();
		p.durationIsSeconds = 1f;
		// The bool becomes the set's autoDelete and the string becomes the text shown in
		// textField.
		m.AddPopup(p, false, "Well done");
		PopupSet set = m.currentPopupSet;
		Assert.False(set.autoDelete);
		Assert.Equal("Well done", p.textField.text);
		// At 0.9 of a 1 second duration the popup still shows; 0.2 more runs past its end.
		EngineHost.RunSeconds(0.9f);
		Assert.True(p.gameObject.activeSelf);
		EngineHost.RunSeconds(0.2f);
		Assert.False(p.gameObject.activeSelf);
		Assert.True(p.isCompleted && set.isFinished);
		// With autoDelete false, the frame that would destroy the popup leaves it alive for reuse.
		EngineHost.Frame();
		Assert.True(p != null);
		// Kept and played again, it hands over once to a popup added while it shows.
		m.AddPopup(p, false, "Again");
		FPPopup b = Popup<FPPopup>("b");
		m.AddPopup(b, null, null);
		// 1.2 seconds outlasts the replay's 1 second duration, after which b, waiting on the
		// stack, becomes the current set.
		EngineHost.RunSeconds(1.2f);
		Assert.True(b != null && b.gameObject.activeSelf && m.currentPopupSet.popup == b);
	}

	[Fact]
	public void APopupSetParamIsChainedAndHandedToThePopup()
	{
		EngineHost.Reset();
		FPPopupManager m = Manager(out AudioController audio);
		PopupSet next = new PopupSet();
		FPPopup a = Popup<FPPopup>("a");
		// A PopupSet given as the second argument is both chained as the current set's next set
		// and handed to the popup as params2, while autoDelete stays on.
		m.AddPopup(a, next, null);
		Assert.Same(next, m.currentPopupSet.nextPopupSet);
		Assert.Same(next, a.params2);
		Assert.True(m.currentPopupSet.autoDelete);
	}

	[Fact]
	public void StopAllPopupsClearsCallbacksStopsTheCurrentAndEmptiesTheStack()
	{
		EngineHost.Reset();
		FPPopupManager m = Manager(out AudioController audio);
		FPPopup a = Popup<FPPopup>("a"), b = Popup<FPPopup>("b");
		m.AddPopup(a, null, null);
		m.AddPopup(b, null, null);
		// b only waits on the stack, so it must still be inactive afterwards; a is stopped and its
		// completion callback cleared.
		m.StopAllPopups();
		Assert.False(a.gameObject.activeSelf || b.gameObject.activeSelf);
		Assert.Null(a.onPopupCompletedCallback);
		Assert.Empty(m.popupSets);
		Assert.Null(m.currentPopupSet);
	}

	[Fact]
	public void ParticlePopupPlaysAndStopsItsParticles()
	{
		EngineHost.Reset();
		FPPopupManager m = Manager(out AudioController audio);
		FPParticlePopup p = Popup<FPParticlePopup>("sparks");
		// The particles sit on the popup's own object; showing the popup must set them playing and
		// mark hasStarted.
		ParticleSystem particles = p.gameObject.AddComponent<ParticleSystem>();
		m.AddPopup(p, null, null);
		Assert.True(particles.isPlaying && p.hasStarted);
		m.StopAllPopups();
		Assert.False(particles.isPlaying || p.gameObject.activeSelf);
	}

	[Fact]
	public void GameEventsReachSubscribersAndAllStartedFiresWhenTheListEmpties()
	{
		EngineHost.Reset();
		// The events are static, so subscribers left by other tests are dropped first.
		GameEventManager.RemoveAllDelegates();
		List<string> raised = new List<string>();
		GameEventManager.GameStart += () => raised.Add("start");
		GameEventManager.GameOverWin += () => raised.Add("win");
		GameEventManager.MonoStarted += go => raised.Add("started " + go.name);
		GameEventManager.MonoAllObjectWaitingHadBeenStarted += go => raised.Add("all " + go.name);
		GameObject a = new GameObject("A"), b = new GameObject("B"), c = new GameObject("C");
		// Only A and B are waited for: the all-started event fires once, when B empties the list,
		// and C raises just its own started event.
		GameEventManager.AddMonoObjectStartedToWaitFor(a);
		GameEventManager.AddMonoObjectStartedToWaitFor(b);
		GameEventManager.TriggerGameStart();
		GameEventManager.TriggerGameOverWin();
		GameEventManager.TriggerMonoStartedEvent(a);
		GameEventManager.TriggerMonoStartedEvent(b);
		GameEventManager.TriggerMonoStartedEvent(c);
		Assert.Equal(new[] { "start", "win", "started A", "started B", "all B", "started C" }, raised);
	}

	[Fact]
	public void RemoveAllDelegatesDropsSubscribersAndResetsState()
	{
		EngineHost.Reset();
		int raised = 0;
		GameEventManager.GamePause += () => raised++;
		// State and the wait list are given non-default values so the reset can be seen.
		GameEventManager.state = GameEventManager.GameStatePaused;
		GameEventManager.AddMonoObjectStartedToWaitFor(new GameObject("A"));
		GameEventManager.RemoveAllDelegates();
		GameEventManager.TriggerGamePause();
		Assert.Equal(0, raised);
		Assert.Equal("", GameEventManager.state);
		Assert.Empty(GameEventManager.monoStartedEventObjectsToWaitFor);
	}

	/// <summary>
	/// A pooled voice wired to its own AudioSource on one object, with no controller around it.
	/// </summary>
	static PooledAudioSource Voice()
	{
		GameObject go = new GameObject("Voice");
		PooledAudioSource voice = go.AddComponent<PooledAudioSource>();
		voice.audioSource = go.AddComponent<AudioSource>();
		return voice;
	}

	[Fact]
	public void PooledVoiceIsFreedWhenItsClipHasPlayed()
	{
		EngineHost.Reset();
		PooledAudioSource voice = Voice();
		// Playing a 1 second clip holds the voice with interrupts allowed; by 1.05 seconds the end
		// timer has freed it and turned allowInterrupt off.
		voice.Play(Clip("hit", 1f));
		Assert.False(voice.isAvailable);
		Assert.True(voice.allowInterrupt && voice.audioSource.isPlaying);
		EngineHost.RunSeconds(1.05f);
		Assert.True(voice.isAvailable);
		Assert.False(voice.allowInterrupt);
	}

	[Fact]
	public void ReplayingCancelsTheEarlierEndTimer()
	{
		EngineHost.Reset();
		PooledAudioSource voice = Voice();
		voice.Play(Clip("a", 1f), 0.5f);
		EngineHost.RunSeconds(0.5f);
		// PlayOnly restarts the end timer for the new 1 second clip and keeps interrupts off; the
		// voice is still held 0.7 seconds in and free by 1.1, so no timer from the first play ends
		// it early.
		voice.PlayOnly(Clip("b", 1f));
		Assert.False(voice.allowInterrupt);
		EngineHost.RunSeconds(0.7f);
		Assert.False(voice.isAvailable);
		EngineHost.RunSeconds(0.4f);
		Assert.True(voice.isAvailable);
	}

	[Fact]
	public void LoopHoldsTheVoiceUntilStopAndPauseResumes()
	{
		EngineHost.Reset();
		PooledAudioSource voice = Voice();
		// A looping 0.5 second clip keeps the voice held through 2 seconds, four clip lengths,
		// until Stop frees it.
		voice.Loop(Clip("engine", 0.5f), 0.4f);
		EngineHost.RunSeconds(2f);
		Assert.True(voice.IsLooping() && !voice.isAvailable && voice.audioSource.isPlaying);
		// Pausing and resuming only toggle the source; the voice is not freed in between.
		voice.Pause(true);
		Assert.False(voice.audioSource.isPlaying);
		voice.Pause(false);
		Assert.True(voice.audioSource.isPlaying);
		voice.Stop();
		Assert.True(voice.isAvailable);
		Assert.False(voice.audioSource.isPlaying);
	}

	[Fact]
	public void RandomDelayPlaybackRepeatsEveryWholeSecondsAfterTheInitialDelay()
	{
		EngineHost.Reset();
		GameObject go = new GameObject("Birds");
		AudioController audio = go.AddComponent<AudioController>();
		RandomDelaySoundPlayback playback = go.AddComponent<RandomDelaySoundPlayback>();
		playback.sounds = new[] { Clip("tweet", 0.5f) };
		// The first sound is expected between 0.95 and 1.05 seconds and the next between 2.9 and
		// 3.1, with the 0.5 second clip leaving the voice free between them.
		playback.minDelayInSeconds = 2.4f;
		playback.maxDelayInSeconds = 3.4f;
		EngineHost.RunSeconds(0.95f);
		Assert.Empty(audio.voices);
		EngineHost.RunSeconds(0.1f);
		Assert.False(audio.voices[0].isAvailable);
		EngineHost.RunSeconds(1.85f);
		Assert.True(audio.voices[0].isAvailable);
		EngineHost.RunSeconds(0.2f);
		Assert.False(audio.voices[0].isAvailable);
	}

	[Fact]
	public void LoopScriptReplaysItsEffectEveryLoopTime()
	{
		EngineHost.Reset();
		GameObject go = new GameObject("Looper");
		// The looper is built inactive so its start-up runs only on activation, after the effect
		// and loop time are set.
		go.SetActive(false);
		loopScript loop = go.AddComponent<loopScript>();
		loop.chosenEffect = new GameObject("Effect");
		ParticleSystem particles = loop.chosenEffect.AddComponent<ParticleSystem>();
		loop.chosenEffect.SetActive(false);
		loop.loopTimeLimit = 1f;
		go.SetActive(true);
		EngineHost.Frame();
		Assert.True(loop.chosenEffect.activeSelf && particles.isPlaying);
		// Turning the effect off by hand shows that the next replay comes from the loop timer: not
		// yet at 0.9 seconds, but done by 1.05 with a 1 second loop time.
		loop.chosenEffect.SetActive(false);
		particles.Stop();
		EngineHost.RunSeconds(0.9f);
		Assert.False(particles.isPlaying);
		EngineHost.RunSeconds(0.15f);
		Assert.True(loop.chosenEffect.activeSelf && particles.isPlaying);
	}
}
