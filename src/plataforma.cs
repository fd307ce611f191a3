using UnityEngine;

public class plataforma : MonoBehaviour {
	public bool cima;
	public float subir;
	private Rigidbody2D corpo;

	// Use this for initialization
	void Start () {
		//se o valor for par vai pra cima, se nao vai pra baixo
		if (Random.Range (1, 3) == 2) {
			subir = 80.0f;
		} else {
			subir = -80.0f;
		}
		cima = true;
		corpo = this.gameObject.GetComponent<Rigidbody2D> ();
		// The speed sign flips every two seconds, so the platform oscillates between two points.
		InvokeRepeating ("trocaOrientacao", 2.0f, 2.0f);
	}
	
	// Update is called once per frame
	void Update () {
		// Velocity is set every frame, so any push from collisions is overridden right away.
		corpo.velocity = transform.up *subir;
	}

	void trocaOrientacao(){
		subir *= -1;
	}
}
