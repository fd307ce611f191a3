/*
 * Moves the object along its right axis at 100 units per second; each trigger with an object named
 * barreira reverses direction and flips the x scale between 2 and -2.
 */
using UnityEngine;

public class monstro : MonoBehaviour {
	private Rigidbody2D corpo;
	private int direcao;
	private float vel;
	// Use this for initialization
	void Start () {
		direcao = 1;
		vel = 100;
		corpo = gameObject.GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position += gameObject.transform.right* direcao * vel *Time.deltaTime;
	}

	public void OnTriggerEnter2D(Collider2D col){
		Debug.Log ("monstro colidiu "+col.gameObject.name);
		if (col.gameObject.name == "barreira") {
			direcao *= -1;
			gameObject.transform.localScale = new Vector3 (direcao * 2, 2, 0);

		}
	}
}
