using UnityEngine;

/// <summary>
/// Restart button that moves the map object back and reloads scene index 6.
/// </summary>
public class restartNave1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()//funcção acionada no click do mouse
    {
        GameObject.Find("mapa Si FI").transform.position = new Vector3(-414, -2200, 0);//movimenta o mapa
        // Loads by build index, so it depends on the scene order in the build settings.
        Application.LoadLevel(6); //recarega a cena atual
    }//OnMouseDown
}
