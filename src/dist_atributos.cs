/*
 * Drives an attribute-distribution screen. Three botao counters (health, fuel and force) draw from
 * one Slider that acts as a shared pool of points. Each frame Update hides or shows every plus and
 * minus button from the counter's bounds and the pool, and prints a mass computed from fuel.
 * botao.botaoclick does the point transfer itself. confirma ends the screen and activates the game
 * scene and the ship.
 */
using UnityEngine;
using UnityEngine.UI;

public class dist_atributos : MonoBehaviour {
    //estado dos botões
    public Button b_healthmais;
    public Button b_healthmenos;
    public Button b_fuelmais;
    public Button b_fuelmenos;
    public Button b_forcemais;
    public Button b_forcemenos;

    //dados de valor
    public botao v_health;
    public botao v_fuel;
    public botao v_force;

    //objetos de acesso
    public GameObject health;
    public GameObject fuel;
    public GameObject force;
    public Slider slider;

    public Text massa;

    public GameObject cenajogo;
    public GameObject nave;

    // Use this for initialization
    void Start () {
        // These three fields are overwritten here from the health, fuel and force objects, so any
        // botao set in the Inspector is replaced.
        v_health = health.GetComponent<botao>();
        v_fuel = fuel.GetComponent<botao>();
        v_force = force.GetComponent<botao>();
    }

    // Update is called once per frame
    void Update () {
        // A plus button hides at counter 5, matching botao's upper clamp, or when the pool is
        // empty. A y of 1000 moves it out of view rather than disabling it.
        if(v_force.valor == 5 || slider.value == 0){
            b_forcemais.transform.localPosition = new Vector3(b_forcemais.transform.localPosition.x, 1000);
        }else{
            b_forcemais.transform.localPosition = new Vector3(b_forcemais.transform.localPosition.x, 0);
        }
        if (v_fuel.valor == 5 || slider.value == 0){
            b_fuelmais.transform.localPosition = new Vector3(b_fuelmais.transform.localPosition.x, 1000);
        }else{
            b_fuelmais.transform.localPosition = new Vector3(b_fuelmais.transform.localPosition.x, 0);
        }
        if (v_health.valor == 5 || slider.value == 0) {
            b_healthmais.transform.localPosition = new Vector3(b_healthmais.transform.localPosition.x, 1000);
        }else{
            b_healthmais.transform.localPosition = new Vector3(b_healthmais.transform.localPosition.x, 0);
        }

        // A minus button hides at counter 1, matching botao's lower clamp, or when the slider
        // reads 5.
        if (v_force.valor == 1 || slider.value == 5){
            b_forcemenos.transform.localPosition = new Vector3(b_forcemenos.transform.localPosition.x, 1000);
        }else{
            b_forcemenos.transform.localPosition = new Vector3(b_forcemenos.transform.localPosition.x, 0);
        }
        if (v_fuel.valor == 1 || slider.value == 5){
            b_fuelmenos.transform.localPosition = new Vector3(b_fuelmenos.transform.localPosition.x, 1000);
        }else{
            b_fuelmenos.transform.localPosition = new Vector3(b_fuelmenos.transform.localPosition.x, 0);
        }
        if (v_health.valor == 1 || slider.value == 5) {
            b_healthmenos.transform.localPosition = new Vector3(b_healthmenos.transform.localPosition.x, 1000);
        }else{
            b_healthmenos.transform.localPosition = new Vector3(b_healthmenos.transform.localPosition.x, 0);
        }

        // Mass adds 7500 kg per fuel point to a 2000 kg base. Fuel 2 gives 17000 kg.
        massa.text = "MASSA: " + ((v_fuel.valor * 7500) + 2000).ToString() + " kg";

    }
    public void confirma()//funcão ativada no click do botão para escapar da tela inicial
    {
        // The canvas is switched to WorldSpace before it is shifted 10000 units down, so that the
        // position change takes effect.
        gameObject.GetComponent<Canvas>().renderMode = RenderMode.WorldSpace;
        gameObject.transform.position = gameObject.transform.position - new Vector3(0,10000);
        cenajogo.SetActive(true);
        nave.SetActive(true);
    }
}
