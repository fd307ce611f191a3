/*
 * Controls the hero of the quiz scene: while cena is 1 he walks right at 10 units per second until
 * x reaches -50, then stops running and opens the quiz, and atacar launches the fireball by
 * reactivating and resetting it.
 */
using UnityEngine;

public class ScriptPlayer : MonoBehaviour {
	public int cena;
	private Animator animator;
	public GameObject boladefogo;
	private fireball scriptFireball;
	public int vida;
	public GameObject quiz;

	// Use this for initialization
	void Start () {
		cena = 1;
		vida = 3;
		animator = GetComponent<Animator> ();
		scriptFireball = boladefogo.GetComponent<fireball> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(cena == 1){
			cena1();
		}
	}
	public void atacar(){
		boladefogo.SetActive(true);
		scriptFireball.init ();
		animator.SetBool ("ataque", true);

	}
	void cena1(){
		if(gameObject.transform.position.x < -50){
			gameObject.transform.position += 10*(gameObject.transform.right *Time.deltaTime);
		}else{
			cena = 2;
			animator.SetBool("correndo", false);
			quiz.SetActive(true);
		}
	}
}
