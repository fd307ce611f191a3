using UnityEngine;
using System.IO;
using System.Text;
/// <summary>
/// The explosion after a fireball hit: it takes a monster life and then resumes the quiz or ends
/// the stage.
/// </summary>
public class boomScript : MonoBehaviour {
	private Animator animacao;
	public GameObject monstro;
	public monstroScript auxScript;
	public GameObject congratulations;
	public GameObject quiz;
	public quizScript auxScriptQuiz;
	public GameObject canvasQuiz;
	private bool fim;
	string stageFile = "stage.txt";
	// Use this for initialization
	void Start () {
		animacao = gameObject.GetComponent<Animator>();
		auxScript = monstro.GetComponent<monstroScript> ();
		auxScriptQuiz = quiz.GetComponent<quizScript> ();
	}
	void init(){

	}
	// Update is called once per frame
	void Update () {
		// This runs every frame while the animation is in a state tagged Parado, so both branches
		// deactivate the object the same frame to take just one life.
		if (animacao.GetCurrentAnimatorStateInfo (0).IsTag ("Parado")) {
			auxScript.vida --;
			// fim stops the quiz from reopening after the win branch has run once.
			if (auxScript.vida > 0 && !fim) {
				auxScript.voltaNormal ();
				canvasQuiz.SetActive (true);
				
				auxScriptQuiz.trocaPergunta ();
				gameObject.SetActive (false);
			} else {
				monstro.SetActive (false);
				congratulations.SetActive(true);
				// A repeat rate of zero makes this a single delayed call.
				InvokeRepeating("voltarMapa", 3.0f, 0.0f);
				fim = true;
				gameObject.SetActive (false);
				Debug.Log("Parabens");
			}
		}

	}

	void voltarMapa(){
		StreamReader strReader = new StreamReader (stageFile, Encoding.Default);
		string etapa;
		etapa = strReader.ReadLine ();
		strReader.Close();
		// The save is raised to stage 3 only if it is lower, so later progress is kept.
		if(int.Parse(etapa) < 3){
			StreamWriter updateFile = new StreamWriter(stageFile);
			updateFile.WriteLine("3");
			updateFile.Close();
		}
		Application.LoadLevel("mapaJogo");
	}
}
