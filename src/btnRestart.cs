using UnityEngine;

/// <summary>
/// This button restarts the platform stage.
/// </summary>
public class btnRestart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		Application.LoadLevel ("mainPlataforma1");
	}
}
