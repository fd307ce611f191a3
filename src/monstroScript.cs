/*
 * Runs the monster's counterattack: atacar arms a hop out and back, Update moves it through jump
 * and fall phases, then reopens the quiz or, when the hero's vida is zero, shows the restart layer
 * and hides the hero; atingido and voltaNormal only toggle the hit animation.
 */
using UnityEngine;

public class monstroScript : MonoBehaviour {
	private Animator animator;
	private bool vivo;
	private bool pular;
	private bool cair;
	public int vida = 3;
	private int direcao = 1;
	private int ida;
	public GameObject quiz;
	public quizScript auxQuizScript;
	public GameObject layerRestart; 
	public GameObject heroi;
	public GameObject canvasQuiz;
	
	// Use this for initialization
	void Start () {
		animator = gameObject.GetComponent<Animator>();
		auxQuizScript = quiz.GetComponent <quizScript>();

	}
	
	// Update is called once per frame
	void Update () {
		if (pular) {
			// Pula 

			animator.SetBool ("pular", true);
			if (gameObject.transform.position.y < 25.0f) {
				gameObject.transform.position += (gameObject.transform.up * 35.0f*Time.deltaTime);
				// Subtracting direcao times right moves it toward -x on the first hop and toward
				// +x after direcao flips.
				gameObject.transform.position -= (direcao *(gameObject.transform.right * 30.0f*Time.deltaTime));
			} else {
				cair = true;
				pular = false;
				animator.SetBool ("pular", false);
						
			}
		} else if (cair) {
			animator.SetBool ("cair", true);
			if(gameObject.transform.position.y > -22.7f){
				gameObject.transform.position -= (gameObject.transform.up * 35.0f*Time.deltaTime);
				gameObject.transform.position -= (direcao * (gameObject.transform.right * 30.0f*Time.deltaTime));
			}else{
				// ida counts hops: after the first landing it reverses and hops back, after the
				// second it stops.
				if(ida < 1){
					cair = false;
					pular = true;
					ida++;
					direcao *= -1;
					animator.SetBool("pular", true);
					animator.SetBool("cair", false);
				}else{
					animator.SetBool("cair", false);
					animator.SetBool("pular", false);
					pular = false;
					cair = false;
				}
			}
		} else if(ida == 1){
			if(heroi.GetComponent<ScriptPlayer>().vida != 0){
				canvasQuiz.SetActive(true);
				auxQuizScript.trocaPergunta();

			}else{
				layerRestart.SetActive(true);
				heroi.SetActive(false);
			}
			// Raising ida to 2 makes this hand-off run once per attack.
			ida ++;

		}
	}

	public void atingido(){
		animator.SetBool ("atingido", true);
	}

	public void voltaNormal(){
		animator.SetBool ("atingido", false);
	}

	public void atacar(){
		pular = true;
		ida = 0;
		direcao = 1;

	}
}
