using UnityEngine;

/// <summary>
/// This button restarts the chase stage.
/// </summary>
public class btnRestartMedusa : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		Application.LoadLevel ("medusaCena");
	}
}
