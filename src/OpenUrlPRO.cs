/*
 * Opens the configured URL whenever its OnClick method is called.
 */
using UnityEngine;

public class OpenUrlPRO : MonoBehaviour {

	public string andoidURL;
	
	void Awake () {}
	
	void OnClick () {
		Application.OpenURL(andoidURL);
	}
}
