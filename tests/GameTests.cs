/*
 * Tests the game through the scene that Example.Build makes, driving it with messages, frames and
 * Eat as the console would. Each test runs on a fresh instance: the constructor wipes stored
 * prefs, captures the console, builds the scene and runs its first frame. Printed then returns
 * what was written since the capture began. Dispose puts the original console back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Builds the scene as the start does. The game's singletons, PlayerPrefs and the console are shared,
// so these tests stay in one class, which xunit runs one at a time.
public class GameTests : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Cleared first so the best score shown at start is 0, and one test's stored best cannot
		// reach the next.
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Start();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	static void Start()
	{
		Example.Build();
		Engine.RunFrame(Example.FrameTime);
	}

	/// <summary>
	/// Find sees only active objects, so sending to a hidden or destroyed one throws
	/// NullReferenceException.
	/// </summary>
	static void Send(string name, string method)
	{
		GameObject.Find(name).SendMessage(method);
	}

	static int[] Shown(GameObject[] items)
	{
		return Enumerable.Range(0, items.Length).Where(i => items[i].activeSelf).ToArray();
	}

	string[] Printed()
	{
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void SceneStartShowsTheLevelSelectBrainsAndStoredBest()
	{
		SelectPRO select = SelectPRO.Instance;
		Assert.True(select.selectContainer.activeSelf);
		Assert.False(select.gameContainer.activeSelf);
		Assert.False(select.gameOverContainer.activeSelf);
		Assert.Equal(new[] { 0 }, Shown(select.items));
		Assert.Equal(GamePRO.Instance.spawnPoints.Select(p => p.position.x), Object.FindObjectsOfType<BrainPRO>().Select(b => b.transform.position.x));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal("0", GameObject.Find("best").GetComponent<LoadBestScorePRO>().bestScore.text);
	}

	[Fact]
	public void CarouselShowsOneItemAndWrapsAtBothEnds()
	{
		GameObject[] items = SelectPRO.Instance.items;
		// From item 0, right gives 1, two lefts wrap past 0 to 5, and right wraps back to 0.
		Send("select", "SwitchRight");
		Assert.Equal(new[] { 1 }, Shown(items));
		Send("select", "SwitchLeft");
		Send("select", "SwitchLeft");
		Assert.Equal(new[] { Example.Levels - 1 }, Shown(items));
		Send("select", "SwitchRight");
		Assert.Equal(new[] { 0 }, Shown(items));
	}

	[Fact]
	public void LoadLevelStartsTheChosenRound()
	{
		Send("select", "SwitchRight");
		Send("select", "LoadLevel");
		Assert.False(SelectPRO.Instance.selectContainer.activeSelf);
		Assert.True(SelectPRO.Instance.gameContainer.activeSelf);
		Assert.Equal(new[] { 1 }, Shown(GamePRO.Instance.items));
		Assert.Equal(new[] { "Loop theme after 0 s" }, Printed());
		Assert.True(GamePRO.Instance.isPlay);
	}

	[Fact]
	public void NumberedLoadLevelLeavesTheRoundStopped()
	{
		// The numbered form shows item index 2 and starts the theme, yet a second later the timer
		// label is still unset.
		Send("select", "LoadLevel3");
		Assert.Equal(new[] { 2 }, Shown(GamePRO.Instance.items));
		Assert.Equal(new[] { "Loop theme after 0 s" }, Printed());
		Example.Wait(1);
		Assert.Null(GamePRO.Instance.timerLabel.text);
	}

	[Fact]
	public void CountdownShowsMinutesSecondsAndTheCount()
	{
		// Rebuilt so the new time is in place before the first frame's Start; 125.7 s, after one
		// frame of play, shows as 02:05.
		Example.Build();
		GameObject.Find("game").GetComponent<GamePRO>().timeToGameOver = 125.7f;
		Engine.RunFrame(Example.FrameTime);
		Send("select", "LoadLevel");
		Example.Eat();
		Engine.RunFrame(Example.FrameTime);
		Assert.Equal("02:05", GamePRO.Instance.timerLabel.text);
		Assert.Equal("1", GamePRO.Instance.brainsLabel.text);
		Assert.Equal("1", GamePRO.Instance.brainsResultLabel.text);
	}

	[Fact]
	public void PlayerTurnsOneDegreeAFrameOnlyWhileTheRoundRuns()
	{
		Transform player = GamePRO.Instance.player.transform;
		// TurnLeft sent before the round is kept. The heading stays 0 while stopped, then drops
		// one degree in each of the two frames after LoadLevel. TurnRight then adds one back.
		Send("game", "TurnLeft");
		Example.Wait(1);
		Assert.Equal(0, player.eulerAngles.y);
		Send("select", "LoadLevel");
		Engine.RunFrame(Example.FrameTime);
		Engine.RunFrame(Example.FrameTime);
		Assert.Equal(-2, player.eulerAngles.y);
		Send("game", "TurnRight");
		Engine.RunFrame(Example.FrameTime);
		Assert.Equal(-1, player.eulerAngles.y);
		Send("game", "StopTurn");
		Engine.RunFrame(Example.FrameTime);
		Assert.Equal(-1, player.eulerAngles.y);
	}

	[Fact]
	public void BrainSpinsAndIsEatenByThePlayer()
	{
		BrainPRO brain = Object.FindObjectsOfType<BrainPRO>().First();
		float heading = brain.transform.eulerAngles.y;
		Engine.RunFrame(0.5f);
		// Speed 2 at 100 degrees a second over a 0.5 s frame turns the brain by 100 degrees.
		Assert.Equal(heading + 100 * 0.5f * brain.speed, brain.transform.eulerAngles.y);
		Example.Eat();
		Assert.Equal(1, GamePRO.Instance.brainCount);
		Assert.Equal(new[] { "Sound brain" }, Printed());
		// The implicit bool conversion is false once the brain is destroyed.
		Assert.False(brain);
		Assert.Equal(GamePRO.Instance.spawnPoints.Count - 1, Object.FindObjectsOfType<BrainPRO>().Length);
	}

	[Fact]
	public void ColliderNotTaggedPlayerLeavesTheBrain()
	{
		BrainPRO brain = Object.FindObjectsOfType<BrainPRO>().First();
		// The wall's collider is untagged, so nothing is eaten and no sound plays.
		brain.gameObject.SendMessage("OnTriggerEnter", new GameObject("wall").AddComponent<Collider>());
		Assert.Equal(0, GamePRO.Instance.brainCount);
		Assert.True(brain);
		Assert.Empty(Printed());
	}

	[Fact]
	public void GameOverStopsTheRoundOnceAndStoresTheBest()
	{
		Send("select", "LoadLevel");
		Example.Eat();
		// 61 s passes the 60 s limit; exactly one Stop theme line shows the game ends once,
		// although frames go on.
		Example.Wait(61);
		Assert.True(SelectPRO.Instance.gameOverContainer.activeSelf);
		Assert.False(SelectPRO.Instance.gameContainer.activeSelf);
		Assert.False(GamePRO.Instance.isPlay);
		Assert.Single(Printed(), "Stop theme");
		Assert.Equal(1, PlayerPrefs.GetInt("BestScore", 0));
	}

	[Fact]
	public void GameOverKeepsAStoredBestThatIsNotLower()
	{
		// Stored before rebuilding; two brains are fewer than 3, so 3 stays.
		PlayerPrefs.SetInt("BestScore", 3);
		Start();
		Send("select", "LoadLevel");
		Example.Eat();
		Example.Eat();
		Example.Wait(61);
		Assert.Equal(3, PlayerPrefs.GetInt("BestScore", 0));
	}

	[Fact]
	public void BestScoreShowsAtTheNextStart()
	{
		Send("select", "LoadLevel");
		Example.Eat();
		Example.Wait(61);
		Start();
		Assert.Equal("1", GameObject.Find("best").GetComponent<LoadBestScorePRO>().bestScore.text);
	}

	[Fact]
	public void LinkOpensItsUrl()
	{
		Send("link", "OnClick");
		Assert.Equal(new[] { "Opening URL " + GameObject.Find("link").GetComponent<OpenUrlPRO>().andoidURL }, Printed());
	}

	[Fact]
	public void ShowBannerShowsALoadedInterstitialEachTime()
	{
		// Each show requests a new ad, which LoadAd marks loaded at once, so both shows print.
		Send("game", "ShowBanner");
		Send("game", "ShowBanner");
		Assert.Equal(2, Printed().Count(l => l == "Interstitial interstitial-unit shown"));
	}

	[Fact]
	public void ShowBannerWithoutAdMobDoesNothing()
	{
		// Destroy takes the AdMob object out of the scene; the game's ShowBanner then prints
		// nothing, not even a missing-receiver line.
		Object.Destroy(GameObject.Find("admob"));
		Send("game", "ShowBanner");
		Assert.Empty(Printed());
	}

	[Fact]
	public void LoopsAreKeptByName()
	{
		AudioPlayerPRO.Instance.PlayLoopSound(new AudioClip("first"), 0, "music");
		AudioPlayerPRO.Instance.PlayLoopSound(new AudioClip("second"), 2, "music");
		AudioPlayerPRO.Instance.StopLoopSound("other");
		AudioPlayerPRO.Instance.StopLoopSound("music");
		// The unknown name prints nothing; the music source is reused, so the second loop first
		// stops the first clip.
		Assert.Equal(new[] { "Loop first after 0 s", "Stop first", "Loop second after 2 s", "Stop second" }, Printed());
	}
}
