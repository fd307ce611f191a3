using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Xml;
using System;
/// <summary>
/// Loads the quiz questions from XML, shuffles them, handles arrow-key answer choice, and applies
/// the result to the hero or the monster.
/// </summary>
public class quizScript : MonoBehaviour {


	//Assign a TextAsset in the Inspector.
	public TextAsset Text_Asset; 
	public GameObject heroi;
	public ScriptPlayer heroiScript;
	public GameObject monstro;
	public monstroScript auxMonstroScript;

	public GameObject pergunta;

	public GameObject respostaA;
	public GameObject respostaB;
	public GameObject respostaC;
	public GameObject respostaD;

	public GameObject selecionadoA;
	public GameObject selecionadoB;
	public GameObject selecionadoC;
	public GameObject selecionadoD;

	public GameObject certo;
	public GameObject errado;

	public GameObject objetoMenu;
	public GameObject objetoQuiz;
	public GameObject objetoParabens;
	public GameObject objetoGameOver;

	private int selecionado;
	private int nPergunta;
	private bool ativo;

	private Text texto;

	private string respostaCerta;

	private bool iniciado;
	private bool reiniciar;
	private bool onGame;
	private bool isRight;

	//A List or ArrayList to store the conversion from the XML.
	private List<Hashtable> quiz = new List<Hashtable>();

	//chama essa função para atualizar a nova pergunta
	public void trocaPergunta(){
				
		isRight = false;
		// The question index wraps back to 0 after the last one, so questions repeat in the same
		// shuffled order.
		if (nPergunta < quiz.Count-1) {
			nPergunta++;
		}else{
			nPergunta = 0;
		}
		Debug.Log ("Pergunta> " + nPergunta+"Total de perguntas> " + quiz.Count);
		trocaTexto(nPergunta);	
	}
	void Start(){
		heroiScript = heroi.GetComponent<ScriptPlayer> ();
		auxMonstroScript = monstro.GetComponent<monstroScript> ();
		// OnEnable runs before Start, so the list is loaded and nPergunta is -1 here, which makes
		// the first question index 0.
		trocaPergunta ();
	}

	void trocaTexto (int i){
		ativo = true;
		selecionado = 0;

		texto = pergunta.GetComponent<Text>();
		// Each entry must hold all six keys filled in by OnEnable, or the lookup returns null and
		// ToString throws.
		texto.text =  quiz[i]["pergunta"].ToString();
		texto = respostaA.GetComponent<Text>();
		texto.text =  quiz[i]["respostaA"].ToString();
		texto = respostaB.GetComponent<Text>();
		texto.text =  quiz[i]["respostaB"].ToString();

		texto = respostaC.GetComponent<Text>();
		texto.text =  quiz[i]["respostaC"].ToString();
		texto = respostaD.GetComponent<Text>();
		texto.text =  quiz[i]["respostaD"].ToString();
		respostaCerta = quiz[i]["certo"].ToString();
		certo.SetActive (false);
		errado.SetActive (false);
		selecionadoA.SetActive (false);
		selecionadoB.SetActive (false);
		selecionadoC.SetActive (false);
		selecionadoD.SetActive (false);
	}
	//escolhe a resposta e ilumina a mesma
	void escolheResposta(int i){
		selecionadoA.SetActive (false);
		selecionadoB.SetActive (false);
		selecionadoC.SetActive (false);
		selecionadoD.SetActive (false);
		if (i == 1) {
			selecionadoA.SetActive(true);
		}else if(i == 2){
			selecionadoB.SetActive(true);
		}else if(i == 3){
			selecionadoC.SetActive(true);
		}else if(i == 4){
			selecionadoD.SetActive(true);
		}
	}
	//fecha a pergunta e inicia a pergunta da plataforma
	void fechar(){
		if (isRight) {
			heroiScript.atacar();
			Debug.Log ("monstro> "+auxMonstroScript.vida);
			// The monster heart is hidden before boomScript lowers vida, so vida 3 hides heart 3.
			if(auxMonstroScript.vida == 3){
				GameObject.Find ("coracaoMonstro3").SetActive (false);
			}else if(auxMonstroScript.vida == 2){
				GameObject.Find ("coracaoMonstro2").SetActive (false);
			}else{
				GameObject.Find ("coracaoMonstro1").SetActive (false);
			}
		}else{
			Debug.Log ("heroi> "+auxMonstroScript.vida);

			// Player hearts are hidden before vida is decreased; at vida 3, heart 1 goes first.
			if(heroiScript.vida == 3){
				GameObject.Find ("coracaoPlayer1").SetActive (false);
			}else if(heroiScript.vida == 2){
				GameObject.Find ("coracaoPlayer2").SetActive (false);
			}else{
				GameObject.Find ("coracaoPlayer3").SetActive (false);
			}
			auxMonstroScript.atacar();
			heroiScript.vida --;
		}
		// The InvokeRepeating that calls this has a zero rate, so cancelling it just makes sure no
		// repeat is left.
		CancelInvoke ("fechar");
		objetoQuiz.SetActive(false);
	}
	public void Congratulation(){
		reiniciar = true;
	}
	public void GameOver(){
		reiniciar = true;
	}
	//controles do player
	void LateUpdate () {
		//verifica se o player esta pressionando opçoes de 
		if (ativo) {
			if(Input.GetKeyUp("up")){
				// Selection wraps between 1 and 4; from 0 (nothing chosen) "up" goes to 4 as it does
				// from 1.
				if(selecionado <= 1){
					selecionado = 4;
				}else{
					selecionado --;
				}
			}else if(Input.GetKeyUp("down")){
				if(selecionado == 4){
					selecionado = 1;
				}else{
					selecionado ++;
				}
			}
			escolheResposta(selecionado);
		}
		if (Input.GetKeyUp ("space") && !onGame) {
		}
		if(Input.GetKeyUp("space") &&  reiniciar){
		
		}
		// selecionado 0 means nothing is chosen, so space alone never submits an answer.
		if (Input.GetKeyUp ("space") && selecionado != 0) {
			// respostaCerta must be exactly the capital letter A to D from the certo element, with
			// no spaces.
			if(selecionado == 1 && respostaCerta == "A"){
				certo.SetActive(true);
				isRight = true;
			}else if(selecionado == 2 && respostaCerta == "B"){
				certo.SetActive(true);
				isRight = true;
			}else if(selecionado == 3 && respostaCerta == "C"){
				certo.SetActive(true);
				isRight = true;
			}else if(selecionado == 4 && respostaCerta == "D"){
				certo.SetActive(true);
				isRight = true;
			}else{
				isRight = false;
				errado.SetActive(true);
			}
			selecionado = 0;
			// Input is locked until trocaTexto runs for the next question, which prevents a double
			// answer.
			ativo = false;
			InvokeRepeating ("fechar", 2.0f, 0.0f);

		}
	}
	void OnEnable (){
		// The iniciado flag makes re-enabling the quiz object keep the same list instead of
		// loading it again.
		if(!iniciado){
			//This makes sure the textAsset is not empty.
			if (Text_Asset == null){
				throw new Exception("Text_Asset not defined on Binder Script!");
			}
			//We'll be using an XML reference, so we instantiate the document:
			XmlDocument quizStringXML= new XmlDocument();
			//This takes the string value contained within the assigned text_asset and imports it into the XML doc.
			quizStringXML.LoadXml(Text_Asset.text);
			//This command makes sure that the parent node in the xml document (q in the XML schema) has a child node.
			if(quizStringXML.DocumentElement.HasChildNodes){ 
				//XML list each node until the node referenced has been exhausted.
				foreach(XmlNode node in quizStringXML.DocumentElement.ChildNodes)
				{  
					Hashtable linha = new Hashtable();
				
					// Each question element needs a value attribute and respostaA to D and certo
					// children, or Value or InnerXml throws on null.
					linha.Add("pergunta",node.SelectSingleNode("@value").Value); 
					linha.Add("respostaA",node.SelectSingleNode("respostaA").InnerXml); 
					linha.Add("respostaB",node.SelectSingleNode("respostaB").InnerXml); 
					linha.Add("respostaC",node.SelectSingleNode("respostaC").InnerXml); 
					linha.Add("respostaD",node.SelectSingleNode("respostaD").InnerXml); 
					linha.Add("certo",node.SelectSingleNode("certo").InnerXml); 
					quiz.Add(linha);
				}
				// A Fisher–Yates shuffle: each slot swaps with a random slot from i to the end,
				// since the int Range excludes its upper bound.
				for(int i=0;i < quiz.Count;i++){
					Hashtable tmp = quiz[i];
					int r = UnityEngine.Random.Range(i, quiz.Count);
					quiz[i] = quiz[r];
					quiz[r] = tmp;
				}
				nPergunta = -1;
			}
			iniciado = true;
		
		}

	
	}

}
