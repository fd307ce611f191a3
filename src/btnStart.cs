/*
 * Start button: the continue object appears when the stage file exists, and a click begins a new
 * game by writing 1 as progress before loading introCena.
 */
using UnityEngine;
using System.IO;

public class btnStart : MonoBehaviour {
	public GameObject continuar;
	string stageFile = "stage.txt";
	// Use this for initialization
	void Start () {
		if (File.Exists (stageFile)) {
			continuar.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){

		if(!File.Exists(stageFile)){
			StreamWriter strWrite = File.CreateText(stageFile);
			strWrite.WriteLine("1");
			strWrite.Close();
		}else{
			StreamWriter updateFile = new StreamWriter(stageFile);
			updateFile.WriteLine("1");
			updateFile.Close();
		}
		Application.LoadLevel ("introCena");
	}
}
