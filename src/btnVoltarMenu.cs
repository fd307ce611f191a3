using UnityEngine;

/// <summary>
/// This button returns to the stage map.
/// </summary>
public class btnVoltarMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		Application.LoadLevel ("mapaJogo");
	}
}
