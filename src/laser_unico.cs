/*
 * Blinks laser_ligado on a cycle timed against Time.time, with tempo holding the moment of the
 * last switch: it stays off for four intervals, then on for one.
 */
using UnityEngine;

public class laser_unico : MonoBehaviour {
    public float tempo;
    public float intervalo;
    public bool ativo;
    public GameObject laser_ligado;

	// Use this for initialization
	void Start () {
        laser_ligado.SetActive(ativo);
        tempo = 0;

    }
	
	// Update is called once per frame
	void Update () {
        // With intervalo 1, the laser stays off for 4 seconds, then on for 1 second.
        if (Time.time > tempo + intervalo*4 && !ativo)
        {
            tempo = Time.time;
            laser_ligado.SetActive(true);
            ativo = true;
        }else if (Time.time > tempo + intervalo && ativo){
            tempo = Time.time;
            laser_ligado.SetActive(false);
            ativo = false;
        }
    }
}
