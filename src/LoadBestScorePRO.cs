/*
 * Shows the saved best score, or 0 when none exists, at start.
 */
using UnityEngine;

public class LoadBestScorePRO : MonoBehaviour {
	
	public UILabel bestScore;

	// Use this for initialization
	void Start () {
        bestScore.text = PlayerPrefs.GetInt ("BestScore", 0).ToString();
	}

}
