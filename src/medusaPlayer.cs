using UnityEngine;

/// <summary>
/// The chaser moves straight toward the player at 40 units per second.
/// </summary>
public class medusaPlayer : MonoBehaviour {
	public GameObject player;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector2.MoveTowards (transform.position, player.transform.position, 40*Time.deltaTime);
	}
}
