using UnityEngine;

/// <summary>
/// Returns to the main menu on click.
/// </summary>
public class voltarMenuPrincipal : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		Application.LoadLevel("menuInicial");

	}
}
