using UnityEngine;

/// <summary>
/// Hides the credits layer on click.
/// </summary>
public class btnCloseCredits : MonoBehaviour {

    public GameObject layerCredit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        layerCredit.SetActive(false);
    }
}
