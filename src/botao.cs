using UnityEngine;
using UnityEngine.UI; //para poder acessar Text como a .text

/// <summary>
/// One attribute counter held between 1 and 5, starting at 2; each point added is taken from the
/// shared slider pool.
/// </summary>
public class botao : MonoBehaviour {
    public int valor;
    Text texto;
    public Slider slider;

	// Use this for initialization
	void Start () {
        valor = 2;
        texto = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        // The clamp runs next frame, so valor can sit outside 1..5 for one frame after a click.
        if(valor >= 5){
            valor = 5;
        }else if(valor <= 1){
            valor = 1;
        }

        texto.text = valor.ToString();
    }
    public void botaoclick(int i)
    {
        // The pool moves the opposite way: i = +1 adds a point and takes one from the slider.
        slider.value -= i;
        valor += i;
    }
}
