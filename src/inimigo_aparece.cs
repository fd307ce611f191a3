using UnityEngine;

/// <summary>
/// Trigger that shows the enemy 50 units to the right of itself when the player ship passes.
/// </summary>
public class inimigo_aparece : MonoBehaviour {
    public GameObject inimigo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        // Matches by object name, so the ship object must be named exactly "nave".
        if(col.name == "nave")
        {
            inimigo.transform.position = gameObject.transform.position + new Vector3(50, 0, 0);
            inimigo.SetActive(true);
        }
    }
}
