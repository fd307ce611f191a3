/*
 * Plays a scripted intro dialogue. Start fills two parallel lists: personagem picks which of three
 * screens to show, and fala holds the text. Each space press or alteraTela call shows the next
 * entry through mostrarTela. iFala is the shared cursor: mostrarTela prints fala[iFala], then
 * advances it, and after the last entry schedules the map scene to load 4 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class introScript : MonoBehaviour {

    public Text texto;
    public GameObject tela1;
    public GameObject tela2;
    public GameObject tela3;

    private bool pularTela;
    private int iFala;
    private List<int> personagem = new List<int>();
    private List<string> fala = new List<string>();
    /// <summary>
    /// Must equal the number of entries added in Start (12). A larger value would index past the
    /// end of both lists.
    /// </summary>
    private int totalFala = 12;// total de dialogos

	// Use this for initialization
	void Start () {
        // Looks up the first object named "Text", replacing any Inspector value of texto.
        texto = GameObject.Find("Text").GetComponent<Text>();

        // Each personagem.Add pairs with the next fala.Add. Both lists are read by the same index,
        // so they must keep the same length and order.
        personagem.Add(3);
        fala.Add("Mark Raizou is a 17 year old boy who dreams of becoming a Nerd. After several unsuccessful attempts, about to give up on your goal, Mark demand the Gang of Nerds, whose existence had hitherto not been proven and that his friends told legends.");

        personagem.Add(3);
        fala.Add("After following several leads uselessly and walk for hours aimlessly, Mark comes to a girl who says:");

        personagem.Add(1);
        fala.Add("Mysterious girl - You're the guy who's been asking around about the Gang of Nerds? Really want to join the gang?");
        personagem.Add(2);
        fala.Add("Mark Raizou - Yes, but right now I'm about to give up the idea ...");

        personagem.Add(1);
        fala.Add("Mysterious girl - Do not give up yet, I have a proposition for you.");
        personagem.Add(2);
        fala.Add("Mark Raizou - And what would this proposal?");

        personagem.Add(1);
        fala.Add("Mysterious girl - To join the gang, you must go through some challenges that will be your Rite of Passage to become a Full Nerd.");
        personagem.Add(2);
        fala.Add("Mark Raizou - I accept!");

        personagem.Add(1);
        fala.Add("Mysterious girl - All right! The first challenge will be only a small adventure in a world sweet and cute at first, but once you figure out where you really are, you will see that this world hides great mysteries ...");
        personagem.Add(2);
        fala.Add("Mark Raizou - Ok ... You can send me there!");

        personagem.Add(1);
        fala.Add("Mysterious girl - Your wish is my command ...");
        personagem.Add(2);
        fala.Add("Mark Raizou - Wow! Where am I? Or I see what happened right! Seriously this place is a challenge? HAHAHAHAHAHAHAHAHAHAHHAHAHAHAHAHAAHAHA that tomboy was uproar me! Come on…");

        // Shows line 0 on the narration screen the scene opens with, no matter what personagem[0]
        // holds; mostrarTela advances iFala, so the first key press shows line 1.
        mostrarTela(0);

    }//Start

    // Update is called once per frame
    void Update () {
        pularTela = Input.GetKeyDown("space");
        if (pularTela && iFala < totalFala){
            // The screen comes from personagem at the current index, while mostrarTela prints the
            // text at that same index.
            mostrarTela(personagem[iFala]);
        }
    }// update

    /// <summary>
    /// Called by introSkipScript on mouse click. It uses the same guard as the key path, so both
    /// stop once all lines are shown.
    /// </summary>
    public void alteraTela()
    {
        if (iFala < totalFala){
            mostrarTela(personagem[iFala]);
        }
    }// alteraTela

    void mostrarTela(int x)
    {
        // Any value other than 1, 2 or 3 leaves the active screen unchanged and only replaces the
        // text.
        if (x == 1){
            tela1.SetActive(true);
            tela2.SetActive(false);
            tela3.SetActive(false);
        }else if (x == 2){
            tela1.SetActive(false);
            tela2.SetActive(true);
            tela3.SetActive(false);
        }else if (x == 3){
            tela1.SetActive(false);
            tela2.SetActive(false);
            tela3.SetActive(true);
        }
        texto.text = fala[iFala];
        iFala++;
        // Reached once, when the 12th line is shown. The guards in Update and alteraTela keep
        // iFala from passing totalFala, so the exit is scheduled only once.
        if (iFala == totalFala){
            Invoke("sairTela", 4);
        }
    }// mostraTela

    void sairTela()
    {
        Application.LoadLevel("mapaJogo");
    }

}
