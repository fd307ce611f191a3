/*
 * Runs a timed stage: the player steers with the axis inputs while a call repeated every second
 * counts 120 down on the Text named Text. Reaching zero shows completion, raises saved progress to
 * 6 and returns to the map after three seconds; touching medusa first shows game over and stops
 * the clock.
 */
using UnityEngine;
using System.IO;
using System.Text;
using UnityEngine.UI;
public class playerMedusa : MonoBehaviour {
	float vertical, horizontal;
	float vel;
	public GameObject completed;
	public GameObject gameover;
	bool morreu;
	bool acabou;
	public Text texto;
	int segundos = 120;
	string stageFile = "stage.txt";
	// Use this for initialization
	void Start () {
		vel = 60;
		texto = GameObject.Find ("Text").GetComponent<Text> ();
		InvokeRepeating ("reduzirSegundos", 1.0f, 1.0f);
	}

	void reduzirSegundos(){
		segundos--;
		texto.text = ""+segundos;
		if (segundos == 0) {
			completed.SetActive(true);
			StreamReader strReader = new StreamReader (stageFile, Encoding.Default);
			string etapa;
			etapa = strReader.ReadLine ();
			strReader.Close();
			// The stored stage only increases; 6 is written only when the first line parses below
			// 6.
			if(int.Parse(etapa) < 6){
				StreamWriter updateFile = new StreamWriter(stageFile);
				updateFile.WriteLine("6");
				updateFile.Close();
			}
			completed.SetActive(true);
			Invoke ("voltarMenu", 3.0f);
			CancelInvoke ("reduzirSegundos");
			acabou = true;
		}
	}
	// Update is called once per frame
	void Update () {
		vertical = Input.GetAxis ("Vertical");
		horizontal = Input.GetAxis ("Horizontal");
		if (!acabou && !morreu) {
			// Input moves the player only while strictly inside 0 < x < 1600 and -950 < y < 0.
			if (gameObject.transform.position.x > 0) {
				if (gameObject.transform.position.y < 0) {
					if (gameObject.transform.position.x < 1600) {
						if (gameObject.transform.position.y > -950) {
							gameObject.transform.position += gameObject.transform.up * vertical * Time.deltaTime * vel;
							gameObject.transform.position += gameObject.transform.right * horizontal * Time.deltaTime * vel;
						}
					}
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.name == "medusa" && !acabou) {
			gameover.SetActive(true);
			morreu = true;
			CancelInvoke ("reduzirSegundos");
		}
	}
	void voltarMenu(){
		Application.LoadLevel ("mapaJogo");
	}
}
