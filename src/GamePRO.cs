/*
 * Runs one timed round as a scene singleton. Start spawns one brain prefab per spawn point and
 * loads the countdown, and LoadLevel activates the chosen item and starts the looping sound. While
 * isPlay is true, Update counts down, turns the player by side, and refreshes the timer and brain
 * labels. When time reaches zero, GameOver stops the loop, shows the game-over screen through
 * SelectPRO, clears isPlay and saves a new best score.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePRO : MonoBehaviour
{
	public static GamePRO Instance;

	public GameObject player;
	public int side;

	public AudioClip[] sounds;
	public GameObject[] items;
	public GameObject activeItem;
	public int itemIndex;
	
	public int brainCount;
	public UILabel brainsLabel;
	public UILabel brainsResultLabel;
	public GameObject brainPrefab;
	public AudioClip brainSound;
	public List<Transform> spawnPoints;
	
	public UILabel timerLabel;
	public float timeToGameOver;
	private float timeInSeconds;
	
	private int seconds;
	private int minutes;
	
	public bool isPlay;

	private float bestScore;
	
	void Awake()
	{
		// Set in Awake so that scripts reading Instance in their Start, such as the brain pickups,
		// find it already assigned.
		Instance = this;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Start()
	{
        // Read once at Start, so SaveRecords compares against the best score from before this
        // round.
        bestScore = PlayerPrefs.GetInt("BestScore", 0);
        brainCount = 0;
		BrainSpawn();
		timeInSeconds = timeToGameOver;
	}

	void Update()
	{
		if (isPlay)
		{
			if (timeInSeconds > 0)
			{
				timeInSeconds = timeInSeconds - Time.deltaTime;
			}
			else
			{
				GameOver();
			}
			
			// Turning
			Turning();
			// Timer
			UpdateTime();
			// Update UI
			UpdateUI();
		}
	}

	void BrainSpawn()
	{
		foreach (Transform spawnPoint in spawnPoints)
		{
			Instantiate(brainPrefab, spawnPoint.position, Quaternion.identity);
		}
	}

	void UpdateTime()
	{
		// For 125.7 seconds left, seconds is 5 and minutes is 2, shown as "02:05".
		seconds = (int)(timeInSeconds % 60);
		minutes = (int)(timeInSeconds / 60);
		timerLabel.text = string.Format("{0:00}:{1:00}",minutes, seconds);
	}
	
	void UpdateUI()
	{
		brainsLabel.text = brainCount.ToString();
		brainsResultLabel.text = brainCount.ToString();
	}
	
	void Turning()
	{
		if (side == -1)
		{
			// Rotate with a Vector3 applies Euler angles, so this turns one degree per frame, not
			// scaled by frame time.
			player.transform.Rotate(Vector3.down);
		}
		else if (side == 1)
		{
			player.transform.Rotate(Vector3.up);
		}
		else
		{
			player.transform.Rotate(Vector3.zero);
		}
	}
	
	public void TurnLeft()
	{
		side = -1;
	}
	
	public void TurnRight()
	{
		side = 1;
	}
	
	public void StopTurn()
	{
		side = 0;
	}
	
	public void LoadLevel(int levelIndex)
	{
		itemIndex = levelIndex;
		activeItem = items[levelIndex];
		activeItem.SetActive(true);
		AudioPlayerPRO.Instance.PlayLoopSound(sounds[0], 0, string.Empty);
	}
	
	void GameOver()
	{
		AudioPlayerPRO.Instance.StopLoopSound(string.Empty);
		SelectPRO.Instance.ShowGameOver();
		isPlay = false;
		SaveRecords ();
	}

	public void SaveRecords()
	{
		// Only a strictly higher count overwrites the stored best.
		if (brainCount > bestScore)
		{
			PlayerPrefs.SetInt ("BestScore", brainCount);
		}

	}
	
	public void ShowBanner ()
	{
		if(AdMob.Instance)
		{
			AdMob.Instance.ShowInterstitialBanner();
		}
	}
}
