/*
 * Controls the player ship in the boss stage: Start sets physics values, fills the health and fuel
 * sliders and places the ship at the left bound. Each frame Update clamps the ship inside the
 * dados_cam_boss rectangle, turns input into force, fires lasers on space, drains fuel, refreshes
 * the text readouts and ends the run when health or fuel reaches zero. The trigger callbacks
 * subtract health on contact.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class move_nave_boss : MonoBehaviour 
{
	private Animator animator;
    private float input_axisx;
    private float input_axisy;
    public float vel;
    bool virando;
    public float force;
    public Text t_velocidade; //exibe a velocidade
    public Text t_force;
    public Text t_massa;
    public Text t_score;
    public Slider fuel;
    public Slider health_bar;
    public GameObject laser;
    public dados_cam_boss tela;
    public GameObject objetoTela;
    private Transform pos_nave;
    private float tamanho;
    public GameObject fracasso;
    public GameObject audio_morte;
    public GameObject restart;
	
	void Start ()
	{
        // With a mass of 1000 kg, full axis input gives an acceleration of 600 units/s² from this
        // force.
        force = 600000f;
        health_bar.maxValue = 180f;
        health_bar.value = health_bar.maxValue;
        fuel.maxValue = 150f;
        fuel.value = fuel.maxValue;
        this.gameObject.GetComponent<Rigidbody2D>().mass = 1000.0f;
        animator = GetComponent<Animator>();
        vel = 350f;
        tela = objetoTela.GetComponent<dados_cam_boss>();
        // Collider width in world units; half of it keeps the ship's centre away from every edge,
        // on both axes.
        tamanho = this.gameObject.transform.localScale.x * gameObject.GetComponent<BoxCollider2D>().size.x;
        // Starts exactly on the left bound at camera height, so the first Update pushes it inward
        // by tamanho/2.
        this.gameObject.transform.position = new Vector3(tela.limit_inf.x, tela.transform.position.y, this.gameObject.transform.position.z);
    }
    void Update () 
    {  
        pos_nave = this.gameObject.transform; 
        // Reaching a side edge zeroes only the x velocity and pins the position, leaving vertical
        // motion intact.
        if (pos_nave.position.x >= tela.limit_sup.x - tamanho/2)
        {
            this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, gameObject.GetComponent<Rigidbody2D>().velocity.y);
            pos_nave.position = new Vector3(tela.limit_sup.x - tamanho/2, pos_nave.position.y);
        }
        else if (pos_nave.position.x <= tela.limit_inf.x + tamanho / 2)
        {
            this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, gameObject.GetComponent<Rigidbody2D>().velocity.y);
            pos_nave.position = new Vector3(tela.limit_inf.x + tamanho/2, pos_nave.position.y);
        }

        if (pos_nave.position.y >= tela.limit_sup.y - tamanho/2)
        {
            this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, 0);
            pos_nave.position = new Vector3(pos_nave.position.x, tela.limit_sup.y - tamanho/2);
        }
        else if (pos_nave.position.y <= tela.limit_inf.y + tamanho/2)
        {
            this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, 0);
            pos_nave.position = new Vector3(pos_nave.position.x, tela.limit_inf.y + tamanho / 2);
        }

        input_axisx = Input.GetAxis("Horizontal");
        input_axisy = Input.GetAxis("Vertical");
        // virando is true while vertical input is held and feeds the animator parameter of the
        // same name.
        if (input_axisy != 0)
           {
            virando = true;
           } 
         else if (input_axisy == 0)
            {
            virando = false;
            }
        if (Input.GetKeyDown("space"))
        {
            // The clone is named laser so laser_faseboss and OnTriggerStay2D recognise player
            // shots; it is placed before being activated.
            GameObject clone = Instantiate(laser) as GameObject;
            clone.name = "laser";
            clone.transform.position = this.gameObject.transform.position + new Vector3(48.8f, -8f);
            clone.SetActive(true);
            fuel.value -= 0.05f;
        }
        this.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(input_axisx * force, input_axisy * force), ForceMode2D.Force);
        animator.SetBool("virando" , virando);
        // Per-frame drain: at full horizontal input, 600000 × 0.0001 × 0.0005 = 0.03 plus 0.001
        // gives 0.031, while idle costs 0.001, so the drain rate follows the frame rate.
        fuel.value -= 0.001f + Mathf.Abs(input_axisx * force * 0.0001f * 0.0005f);
        // The shown speed is the base vel plus the rigidbody's x velocity, e.g. 350 + 20 = 370
        // m/s.
        t_velocidade.text = "V: " + (vel + gameObject.GetComponent<Rigidbody2D>().velocity.x).ToString() + " m/s";
        t_massa.text = "Mass: " + gameObject.GetComponent<Rigidbody2D>().mass.ToString() + " kg";
        t_force.text = "F: " + force.ToString() + " N";
        // Death plays the sound, shows the failure and restart objects and sets the die flag
        // before destroying the ship.
        if (health_bar.value == 0 || fuel.value == 0)
        {
            audiomorte();
            fracasso.SetActive(true);
            animator.SetBool("die",true);
            restart.SetActive(true);
            Destroy(this.gameObject);
        }	
	}
	public void OnTriggerEnter2D(Collider2D col)
    {
        Vector2 normal;
		normal = (gameObject.GetComponent<BoxCollider2D>().bounds.center - col.bounds.center).normalized;
        if (col.gameObject.name == "armadilha")
        {
            // For an armadilha hit, a component of at least 0.6 counts as dominant and is snapped
            // to ±1; a diagonal like (0.707, 0.707) snaps both.
            if (Mathf.Abs(normal.x) >= 0.6f && Mathf.Abs(normal.y) >= 0.6f)
            {
                normal = new Vector2(normal.x / Mathf.Abs(normal.x), normal.y / Mathf.Abs(normal.y));
            }
            else if (Mathf.Abs(normal.x) >= 0.6f)
            {
                normal = new Vector2(normal.x / Mathf.Abs(normal.x), 0);
            }
            else if (Mathf.Abs(normal.y) >= 0.6f)
            {
                normal = new Vector2(normal.y / Mathf.Abs(normal.y), 0);
            }
        }
        // An enemy laser costs 1 on entry, on top of the per-step cost in OnTriggerStay2D.
        if (col.name == "laser_inimigo")
        {
            health_bar.value -= 1.0f;
        }
    }
	public void OnTriggerStay2D(Collider2D col)
    {
        // Every overlapping collider that is not a laser costs 0.6 health per physics step; enemy
        // lasers cost 1 and entry lasers 0.3.
        if (col.name != "laser" && col.name != "laser_inimigo" && col.name != "laser_entrada_0" && col.name != "laser_entrada_1")
        {
            health_bar.value -= 0.6f;
        }
        else if (col.name == "laser_inimigo")
        {
            health_bar.value -= 1.0f;
        }
        else if (col.name == "laser_entrada_0" || col.name == "laser_entrada_1")
        {
            health_bar.value -= 0.3f;
        }
    }
	/// <summary>
	/// Called from the death branch of Update just before the ship is destroyed.
	/// </summary>
	public void audiomorte()
    {
	    audio_morte.GetComponent<AudioSource>().Play();
    }	
}
