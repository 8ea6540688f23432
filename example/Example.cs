/*
 * Builds a small scene of game objects in code, then drives it from the console. Main runs one
 * frame so every behaviour's Awake and Start run, and prints the state line. It then reads one
 * command per line until input ends and prints the state again after each. A command advances time
 * by whole frames, makes the player touch a brain, or sends a named message to an active object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The start: plays Unity's part. Builds the scene in code, runs its frames, and turns typed commands
/// into the messages that NGUI's buttons and the physics engine would send.
/// </summary>
public static class Example
{
	/// <summary>
	/// Count of level items in both the game's and the select's arrays, named level1 to level6 and
	/// preview1 to preview6.
	/// </summary>
	public const int Levels = 6;
	/// <summary>
	/// 1/64 s is exact in binary, so Wait(1) runs exactly 64 frames and Wait(61) runs 3904.
	/// </summary>
	public const float FrameTime = 1f / 64;

	/// <summary>
	/// The scene, wired as the inspector would wire it; its first frame has not run yet.
	/// </summary>
	public static void Build()
	{
		Engine.NewScene();
		GameObject player = new GameObject("player") { tag = "Player" };
		player.AddComponent<Collider>();
		// Kept out of the scene, so this brain's own BrainPRO never gets Awake, Start or Update;
		// only clones made from it run.
		GameObject brain = Engine.Prefab("brain");
		brain.AddComponent<BrainPRO>().speed = 2;

		GamePRO game = new GameObject("game").AddComponent<GamePRO>();
		game.player = player;
		game.sounds = new[] { new AudioClip("theme") };
		game.items = Items("level");
		game.brainPrefab = brain;
		game.brainSound = new AudioClip("brain");
		game.spawnPoints = new List<Transform>();
		// Five spawn points at x 0, 2, 4, 6 and 8, all at z 4; the start test expects one brain at
		// each of them after the first frame.
		for (int i = 0; i < 5; i++)
		{
			Transform spawnPoint = new GameObject("spawn" + i).transform;
			spawnPoint.position = new Vector3(i * 2, 0, 4);
			game.spawnPoints.Add(spawnPoint);
		}
		game.timeToGameOver = 60;
		game.timerLabel = Label("timer");
		game.brainsLabel = Label("brains");
		game.brainsResultLabel = Label("result");

		SelectPRO select = new GameObject("select").AddComponent<SelectPRO>();
		select.selectContainer = new GameObject("selectPanel");
		select.gameContainer = Hidden("gamePanel");
		select.gameOverContainer = Hidden("gameOverPanel");
		select.items = Items("preview");

		new GameObject("audio").AddComponent<AudioPlayerPRO>();
		new GameObject("admob").AddComponent<AdMob>().interstitialId = "interstitial-unit";
		new GameObject("best").AddComponent<LoadBestScorePRO>().bestScore = Label("bestScore");
		new GameObject("link").AddComponent<OpenUrlPRO>().andoidURL = "market://details?id=com.example.brains";
	}

	static GameObject Hidden(string name)
	{
		GameObject hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	static GameObject[] Items(string name)
	{
		return Enumerable.Range(1, Levels).Select(i => Hidden(name + i)).ToArray();
	}

	static UILabel Label(string name)
	{
		return new GameObject(name).AddComponent<UILabel>();
	}

	/// <summary>
	/// Rounds to whole frames: 0.01 s gives 0.64, so one frame; 0.005 s gives 0.32, so none; a
	/// negative time runs none.
	/// </summary>
	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
		{
			Engine.RunFrame(FrameTime);
		}
	}

	/// <summary>
	/// The physics engine's part: the player's collider touches one brain still in the scene.
	/// </summary>
	public static void Eat()
	{
		// Only active objects still in the scene are searched, and Destroy takes an object out of
		// the scene, so a destroyed brain is not picked again.
		BrainPRO brain = Object.FindObjectsOfType<BrainPRO>().FirstOrDefault();
		if (brain == null)
		{
			Console.WriteLine("No brain is left");
			return;
		}
		// The player's collider is the one argument, which picks the one-parameter OnTriggerEnter
		// as the physics engine would call it.
		brain.gameObject.SendMessage("OnTriggerEnter", GamePRO.Instance.player.GetComponent<Collider>());
	}

	/// <summary>
	/// One line of what a player sees.
	/// </summary>
	public static string Describe()
	{
		SelectPRO select = SelectPRO.Instance;
		GamePRO game = GamePRO.Instance;
		GameObject[] panels = { select.selectContainer, select.gameContainer, select.gameOverContainer };
		// Preview is the shown item's 1-based number; FindIndex gives -1 when none is shown, so 0
		// means no preview.
		return string.Format("[{0}] preview {1} | timer {2} | brains {3} | result {4} | best {5} | heading {6} | brains left {7}",
			string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name)),
			Array.FindIndex(select.items, i => i.activeSelf) + 1,
			game.timerLabel.text, game.brainsLabel.text, game.brainsResultLabel.text,
			GameObject.Find("best").GetComponent<LoadBestScorePRO>().bestScore.text,
			game.player.transform.eulerAngles.y, Object.FindObjectsOfType<BrainPRO>().Length);
	}

	/// <summary>
	/// Three forms: 'wait 0.5', 'eat', or an active object's name and a method, such as 'select
	/// SwitchRight'. An empty line falls to the unknown branch with nothing after the colon.
	/// </summary>
	static void Command(string[] words)
	{
		float seconds;
		if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			Wait(seconds);
		}
		else if (words.Length == 1 && words[0] == "eat")
		{
			Eat();
		}
		else if (words.Length == 2 && GameObject.Find(words[0]) != null)
		{
			GameObject.Find(words[0]).SendMessage(words[1]);
		}
		else
		{
			Console.WriteLine("Unknown command: " + string.Join(" ", words));
		}
	}

	public static void Main()
	{
		Build();
		Engine.RunFrame(FrameTime);
		Console.WriteLine(Describe());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			Console.WriteLine(Describe());
		}
	}
}
