using UnityEngine;

/// <summary>
/// Click target that advances the intro dialogue held by telaFala.
/// </summary>
public class introSkipScript : MonoBehaviour {

    public GameObject telaFala;

	// Use this for initialization
	void Start () {
	
	}//Start
	
	// Update is called once per frame
	void Update () {
	
	}//Update

    void OnMouseDown()
        {
            telaFala.GetComponent<introScript>().alteraTela();
        }//OnMouseDown
}
