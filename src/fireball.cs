/*
 * Animates the fireball: init puts it at (-47, -10) with zero scale, then Update grows it, flies
 * it across, makes the monster play its hit, shows boom and deactivates itself, spinning
 * throughout.
 */
using UnityEngine;

public class fireball : MonoBehaviour {
	public float tam;
	public float vel;
	public GameObject boom;
	public GameObject monstro;
	public monstroScript monstroAuxScript;
	// Use this for initialization
	void Start () {
		init ();
		tam = 0.5f;
		vel = 40.0f;
		monstroAuxScript = monstro.GetComponent<monstroScript> ();
	}

	public void init(){
		gameObject.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
		gameObject.transform.position = new Vector3(-47.0f, -10.0f, 0.0f);
	}
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localScale.x < 1.0f) {
			gameObject.transform.localScale += new Vector3 (tam*Time.deltaTime, tam*Time.deltaTime, 0.0f);
		} else if (gameObject.transform.position.x < 46.0f) {
			// At vel 40 each second moves it (85, -40), right and down, until x reaches 46.
			gameObject.transform.position += new Vector3 ((vel + 45)*Time.deltaTime, -vel*Time.deltaTime, 0.0f);
		} else {

			//atacado
			monstroAuxScript.atingido();
			boom.SetActive(true);
			gameObject.SetActive(false);
		}
		gameObject.transform.eulerAngles += new Vector3 (0.0f, 0.0f, -tam*100*Time.deltaTime);
	}
}
