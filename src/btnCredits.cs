using UnityEngine;

public class btnCredits : MonoBehaviour {
	public GameObject creditosJogo;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// OnMouseDown only fires when this object has a collider, so the button needs one.
	/// </summary>
	void OnMouseDown(){
		creditosJogo.SetActive (true);
	}
}
