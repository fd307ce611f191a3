using UnityEngine;

/// <summary>
/// Removed only when hit by an object named exactly "laser", which the ship gives each shot.
/// </summary>
public class asteroid : MonoBehaviour {
    public GameObject audio;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.name == "laser")
        {
            // The sound is on a separate object so it can keep playing after this one is
            // destroyed.
            audio.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
    }
}
