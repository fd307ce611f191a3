using UnityEngine;

public class btnQuit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Application.Quit does nothing in the editor and only takes effect in a built player.
	/// </summary>
	void OnMouseDown(){
		Application.Quit ();
	}
}
