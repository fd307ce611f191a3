using UnityEngine;

/// <summary>
/// This button restarts the quiz stage.
/// </summary>
public class btnRestartQuiz : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		Application.LoadLevel ("mainQuiz");
	}
}
