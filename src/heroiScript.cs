/*
 * Controls the hero each frame: reads arrows, space and x, steers the Rigidbody2D, probes up or
 * down with three raycasts to stomp objects named monstro, and moves the main camera after him.
 * Trigger contacts set shared flags: landing colliders re-enable jumping, barreiraMorte starts the
 * red fade that costs a life, and portal starts the fade-out that records progress in the stage
 * file and returns to the map.
 */
using UnityEngine;
using System.IO;
using System.Text;
public class heroiScript : MonoBehaviour {
	int vida = 3;
	bool left;
	bool right;
	Animator animator;
	bool jump;
	bool run;
	bool flagJump;
	int direction;
	int directionup;

	float vel;
	Collider2D colliderAtingido;
	public bool fadein;
	public bool fadeout;
	public float duration;
	/// <summary>
	/// Counts down by 2 from 255 in the fade-out; being odd it lands exactly on -1 (255, 253, … 1,
	/// -1), which the completion branch waits for.
	/// </summary>
	public int durationFadeOut = 255;
	Rigidbody2D corpo;
	BoxCollider2D colliderCorpo;
	public SpriteRenderer sprite;
	public GameObject completed;
	public GameObject gameover;
	public AudioClip[] otherClip;
	public AudioSource sound;
	string stageFile = "stage.txt";
	Vector3 inicio;

	// Use this for initialization
	void Start () {
		//speed
		vel = 50;

		//ponto de partida, para onde o heroi volta ao morrer
		inicio = gameObject.transform.position;

		//instancia animator
		animator = GetComponent<Animator> ();
		directionup = -1;

		//instancia rigidbody
		corpo = gameObject.GetComponent<Rigidbody2D> ();

		//instancia box
		colliderCorpo = gameObject.GetComponent<BoxCollider2D> ();

		//instancia pulo
		flagJump = true;

		//direita
		direction = 1;

		//render do sprite do heroi
		sprite = gameObject.GetComponent<SpriteRenderer> ();

		//som do heroi
		sound = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		//verifica os botoes pressionados
		left = Input.GetKey ("left");
		right = Input.GetKey ("right");
		jump = Input.GetKeyDown ("space");
		run = Input.GetKey ("x");


		//direção do pulo
		if (corpo.velocity.y > 10) {
			// Probes point up only while rising faster than 10; at rest, on a slow rise or in a
			// fall they point down, which the stomp check requires.
			directionup = 1;
		} else {
			directionup = -1;
		}

		//direction do persongem
		if (right) {
			direction = 1;
		} else if(left){
			direction = -1;
		}

		//instancia raycast para esquerda/direita
		RaycastHit2D hit = Physics2D.Raycast (transform.position + new Vector3 (direction*40, 40, 0), direction*transform.right * 15);
		RaycastHit2D hit2 = Physics2D.Raycast (transform.position + new Vector3 (direction*40, 0, 0), direction*transform.right * 15);
		RaycastHit2D hit3 = Physics2D.Raycast (transform.position + new Vector3 (direction*40, -40, 0), direction*transform.right * 15);

		//instancia raycast para cima/baixo
		RaycastHit2D hit4 = Physics2D.Raycast (transform.position + new Vector3 (-35, directionup*50, 0), directionup*transform.up * 10, 10);
		// The vertical probes start 50 units above or below the centre at x offsets -35, 0 and 35
		// and reach 10 units, so a hit means something touches the top or bottom of the body.
		RaycastHit2D hit5 = Physics2D.Raycast (transform.position + new Vector3 (0, directionup*50, 0), directionup*transform.up * 10,10);
		RaycastHit2D hit6 = Physics2D.Raycast (transform.position + new Vector3 (35, directionup *50, 0), directionup*transform.up * 10, 10);
		
		//Cria linha para visualização
		Debug.DrawRay (transform.position + new Vector3 (-35, directionup*50, 0), directionup*transform.up * 15, Color.red);
		Debug.DrawRay (transform.position + new Vector3 (0, directionup*50, 0), directionup*transform.up * 15, Color.red);
		Debug.DrawRay(transform.position + new Vector3(35, directionup *50, 0), directionup*transform.up * 15, Color.red);
		Debug.DrawRay(transform.position + new Vector3(direction*40, 40, 0), direction*transform.right * 15, Color.red);
		Debug.DrawRay(transform.position + new Vector3(direction*40, 0, 0), direction*transform.right * 15, Color.red);
		Debug.DrawRay(transform.position + new Vector3(direction*40, -40, 0), direction*transform.right * 15, Color.red);


		//procura quando colide com algum obejeto
		if (hit4 || hit5 || hit6) {
			if (hit5) {
				colliderAtingido = hit5.collider;

			} else if (hit4) {
				colliderAtingido = hit4.collider;

			} else if (hit6) {
				colliderAtingido = hit6.collider;
			}


			// A stomp needs a downward probe hitting an object named monstro; it destroys it,
			// bounces the hero with vertical speed 300 and plays clip 0.
			if(directionup == -1 && colliderAtingido.name == "monstro"){
				Destroy(colliderAtingido.gameObject);
				//pulo
				corpo.velocity = new Vector3 (corpo.velocity.x, 300, 0);
				animator.SetInteger("pulo", 1);
				sound.clip = otherClip[0];
				sound.Play();
			}
		}else {
			corpo.gravityScale = 60;
		}

		//verifica a direção do personagem
		if (left || right) {
			// Walking stops once lives reach zero or the exit fade-out has begun; the sign of the
			// x scale mirrors the sprite.
			if (vida != 0 && !fadeout) { 
				if (right) {
					gameObject.transform.localScale = new Vector3 (1f, 1.0f, 0f); 
					direction = 1;
				} else if (left) { 
					gameObject.transform.localScale = new Vector3 (-1f, 1.0f, 0f); 
					direction = -1;
				}
				corpo.velocity = new Vector3 (200 * direction, corpo.velocity.y, 0);
				animator.SetInteger ("velocidade", 1);
			} else{
				animator.SetInteger ("velocidade", 0);
			}

		} else {
			animator.SetInteger ("velocidade", 0);
		}


		//verifica seupulo
		if (jump && flagJump && !fadeout) {

			corpo.velocity = new Vector3 (corpo.velocity.x, 600, 0);
			animator.SetInteger("pulo", 1);	
			flagJump = false;
		}

		//aumenta velocidade
		if (run) {
			vel = 60;
		} else {
			vel = 40;
		}

		//controle para cameira do nosso player
		if (gameObject.transform.position.y > (-185)) {
				// The camera follows the hero's x; its y is held at -185 unless the hero drops
				// below -185, where it keeps its current y.
				Camera.main.transform.position = new Vector3 (gameObject.transform.position.x, -185, -1);
			}else{
				Camera.main.transform.position = new Vector3 (gameObject.transform.position.x, Camera.main.transform.position.y, -1);
			}
		
		if(gameObject.transform.position.x < 301){
			Camera.main.transform.position = new Vector3 (301, -185, -1);
		}
		//controle do nosso player para ele não sair da tela
		if (gameObject.transform.position.x < 320) {
			// Clamping x to at least 320 keeps the hero from leaving the screen on the left.
			gameObject.transform.position = new Vector3 (320, gameObject.transform.position.y, 0);
		}
		if (fadein) {
			// Alpha falls by 5/255 per frame from 255, so it goes below zero on the 52nd frame;
			// then the colour resets and the hero respawns at inicio or, with no lives left, is
			// hidden.
			duration -= 5;
			sprite.color = new Color(255,0, 0,(duration)/255.0f);
			if(duration < 0){
				fadein = false;
				sprite.color = new Color(255,255, 255,1.0f);
				if(vida != 0){
					// On respawn the hero returns to where he started; on the last death he is
					// hidden instead.
					gameObject.transform.position = inicio;
				}else{
					gameObject.SetActive(false);
				}

			}
		}
		//fadeout
		if (fadeout) {
			if(durationFadeOut < 256 && durationFadeOut > -1 ){
				durationFadeOut -= 2;
				Debug.Log (durationFadeOut);
				sprite.color = new Color(255,255, 255, (durationFadeOut)/255.0f);
			}else if(durationFadeOut == -1){
				Debug.Log ("Missao completa");
				StreamReader strReader = new StreamReader (stageFile, Encoding.Default);
				string etapa;
				etapa = strReader.ReadLine ();
				strReader.Close();
				// Progress only rises: the first line must hold an integer, and 2 replaces it only
				// when smaller.
				if(int.Parse(etapa) < 2){
					StreamWriter updateFile = new StreamWriter(stageFile);
					updateFile.WriteLine("2");
					updateFile.Close();
				}
				completed.SetActive(true);
				durationFadeOut--;
				Invoke ("voltarMenu", 3.0f);
			}

		}
	}

	void OnTriggerEnter2D(Collider2D col) {
			//desativa pulo
		if (col.name == "barreira v col" || col.name == "plataformaCol") {
	
			animator.SetInteger ("pulo", 0);
			flagJump = true;
		}
		if (col.name == "barreiraMorte") {

			// The hazard is ignored while the death fade runs or when no lives remain, so one fall
			// costs one life.
			if (!fadein && vida != 0) {
				sound.clip = otherClip[1];
				sound.Play ();
				vida--;

				if (vida == 2) {
					GameObject.Find ("coracao3").SetActive (false);
				}
				if (vida == 1) {
					GameObject.Find ("coracao2").SetActive (false);
				}
				if (vida == 0) {
					GameObject.Find ("coracao1").SetActive (false);
					gameover.SetActive (true);
				}
				fadein = true;
				duration = 255;
			}
		}
		if (col.name == "portal") {
			fadeout = true;
		}
	}

	void voltarMenu(){
		Application.LoadLevel ("mapaJogo");
	}
}
