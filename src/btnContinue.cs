using UnityEngine;

/// <summary>
/// Continues by loading the map scene.
/// </summary>
public class btnContinue : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        Application.LoadLevel("mapaJogo");
    }
}
