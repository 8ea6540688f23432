using UnityEngine;

public class BrainPRO : MonoBehaviour
{ 

	GamePRO gs;
	public float speed;
	
	// Use this for initialization
	void Start()
	{
		gs = GamePRO.Instance;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Spins 100 degrees per second times speed, whatever the frame rate.
		transform.Rotate(Vector3.up, 100 * Time.deltaTime * speed);
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			gs.brainCount++;
			AudioPlayerPRO.Instance.PlaySound(gs.brainSound);
			Destroy(gameObject);
		}
	}
}
