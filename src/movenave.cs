using UnityEngine;
using UnityEngine.UI; //para poder acessar Slider como a .value

/// <summary>
/// Player ship: kept inside the screen, moved by force, burns fuel, fires lasers and dies when
/// health or fuel runs out.
/// </summary>
public class movenave : MonoBehaviour {

    Animator animator;
    float input_axisx;
    float input_axisy;
    public float vel;
    bool virando;
    public float force;//variavel que armazena a força q sera aplicada na nave
    public Text t_velocidade;//promove acesso ao texto de velocidade na interface
    public Text t_force;//promove acesso ao texto de força na interface
    public Text t_massa;//promove acesso ao texto de massa na interface
    public Text t_score;
    public Slider fuel;//promove acesso a barra de combustivel na interface
    public Slider health_bar;//promove acesso a barra de vida na interface
    //CONTROLE DE TIRO NOVO
    public GameObject laser;//acesso a caracteristicas do projetil
    public dados_cam tela;//promove acesso aos dados da tela
    public GameObject objetoTela;//promove acesso ao objeto da tela
    Transform pos_nave;//promove acesso aos dados da posição da nave
    float tamanho;
    public GameObject fracasso;
    public GameObject audio_morte;
    public GameObject restart;

    // Use this for initialization
    void Start () {
        force = 600000;
        health_bar.maxValue = 180f;
        health_bar.value = health_bar.maxValue;
        fuel.maxValue = 150f;
        fuel.value = fuel.maxValue;
        gameObject.GetComponent<Rigidbody2D>().mass = 1000;
        animator = GetComponent<Animator>();
        vel = 350f;
        tela = objetoTela.GetComponent<dados_cam>();//acesso a "caixa" de dados do objeto tela
        // Width of the ship in world units, used to keep its whole body inside the limits.
        tamanho = gameObject.transform.localScale.x * gameObject.GetComponent<BoxCollider2D>().size.x;//tamanho da nave
        // Starts at the left edge of the play area, at the camera's height.
        gameObject.transform.position = new Vector3(tela.limit_inf.x , tela.transform.position.y, gameObject.transform.position.z);//posicao inicial da nave
    }
	
	// Update is called once per frame
	void Update () {
        pos_nave = gameObject.transform;//armazena a posição da nave
        // Past an edge the ship is moved back and its speed along that axis set to 0, so force
        // cannot push it out.
        if (pos_nave.position.x >= tela.limit_sup.x - (tamanho / 2))//condição que limita o espaço praticavel na tela
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, gameObject.GetComponent<Rigidbody2D>().velocity.y);//impede a nave de atravessar os limites da tela
            pos_nave.position = new Vector3(tela.limit_sup.x - (tamanho / 2), pos_nave.position.y);//mantem a nave na área permitida
        }
        else if (pos_nave.position.x <= tela.limit_inf.x + (tamanho / 2))//condição que limita o espaço praticavel na tela
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, gameObject.GetComponent<Rigidbody2D>().velocity.y);//impede a nave de atravessar os limites da tela
            pos_nave.position = new Vector3(tela.limit_inf.x + (tamanho / 2), pos_nave.position.y);//mantem a nave na área permitida
        }
        if (pos_nave.position.y >= tela.limit_sup.y - (tamanho/2))//condição que limita o espaço praticavel na tela
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, 0);//impede a nave de atravessar os limites da tela
            pos_nave.position = new Vector3(pos_nave.position.x, (tela.limit_sup.y) - (tamanho / 2));//mantem a nave na área permitida
        }
        else if (pos_nave.position.y <= tela.limit_inf.y + (tamanho/2))//condição que limita o espaço praticavel na tela
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D>().velocity.x, 0);//impede a nave de atravessar os limites da tela
            pos_nave.position = new Vector3(pos_nave.position.x, (tela.limit_inf.y) + (tamanho / 2));//mantem a nave na área permitida
        }
        input_axisx = Input.GetAxis("Horizontal");//movimento horizontal da nave
        input_axisy = Input.GetAxis("Vertical");//movimento vertical da nave
        // The turning animation depends only on vertical input.
        if (input_axisy != 0)
        {
            virando = true;
        }else if(input_axisy == 0)
        {
            virando = false;
        }
        //CONTROLE DE TIRO
        if (Input.GetKeyDown("space"))
        {
            GameObject laser = (GameObject)Instantiate(this.laser);//proporciona o objeto que realiza o tiro
            // Named "laser" because enemies, asteroids and the ship trigger code all match on that
            // name.
            laser.name = "laser";
            // Fixed offset from the ship centre to where the shot should spawn.
            laser.transform.position = gameObject.transform.position + new Vector3(48.8f,-8f);
            laser.SetActive(true);
            // Each shot also costs fuel.
            fuel.value -= 0.05f;//diminuindo a barra de combustivel ao atirar
        }
        // Movement is by force on a 1000 kg body, so speed builds up and carries on instead of
        // being set directly.
        gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(input_axisx * force, input_axisy * force), ForceMode2D.Force);//move a nave de acordo com o valor de movimento e a força escolhida
        animator.SetBool("virando", virando);
        // Idle burn is 0.001 a frame; horizontal thrust adds up to 600000 * 0.0001 * 0.0005 = 0.03
        // at full input.
        fuel.value -= 0.001f + Mathf.Abs(input_axisx*force*0.0001f*0.0005f);//atualiza o combustivel
        // Shown speed is the base 350 plus the real x velocity.
        t_velocidade.text = "V: " + (vel + gameObject.GetComponent<Rigidbody2D>().velocity.x).ToString() + " m/s";//atualiza o texto de velocidade
        t_massa.text = "Mass: " + gameObject.GetComponent<Rigidbody2D>().mass.ToString() + " kg";//atualiza o texto da massa
        t_force.text = "F: " + force.ToString() + " N";//atualiza o texto da força
        // Exact comparison with 0 relies on the slider clamping its value at its minimum.
        if (health_bar.value == 0 || fuel.value == 0)//escolhe se o joagdor deve morrer com a barra = 0
        {
            // The death sound is played from another object before this ship is destroyed.
            audiomorte();
            fracasso.SetActive(true);
            animator.SetBool("die", true);
            restart.SetActive(true);
            Destroy(gameObject);//destrói a nave
        }
    }
    public void OnTriggerEnter2D(Collider2D col)//objeto que detecta os limites do que eu estiver trabalhando
    {
        Vector2 direction;
        Bounds bounds = GetComponent<BoxCollider2D>().bounds;
            // Unit vector from the other collider's centre towards the ship, snapped to the main
            // axes below for "armadilha".
            direction = bounds.center - col.bounds.center;
            direction = direction.normalized;
        if(col.gameObject.name == "armadilha")
        {
            if (Mathf.Abs(direction.x) >= 0.6f && Mathf.Abs(direction.y) >= 0.6f)
            {
                direction = new Vector2(direction.x / Mathf.Abs(direction.x), direction.y / Mathf.Abs(direction.y));
            }
            else if (Mathf.Abs(direction.x) >= 0.6f)
            {
                direction = new Vector2(direction.x / Mathf.Abs(direction.x), 0);
            }
            else if (Mathf.Abs(direction.y) >= 0.6f)
            {
                direction = new Vector2(direction.y / Mathf.Abs(direction.y), 0);
            }
        }
    }
    public void OnTriggerStay2D(Collider2D col)
    {
        // Any contact that is not a laser costs 0.3 health a frame; enemy lasers cost 1 and entry
        // lasers 5.
        if (col.name != "laser" && col.name != "laser_inimigo" && col.name != "laser_entrada_0" && col.name != "laser_entrada_1")
        {
            health_bar.value -= 0.3f;//diminui a barra de vida ao encostar no inimigo
        }
        else if( col.name == "laser_inimigo")
        {
            health_bar.value -= 1;
        }
        else if (col.name == "laser_entrada_0" || col.name == "laser_entrada_1")
        {
            health_bar.value -= 5;
        }
    }
    public void audiomorte()
    {
            audio_morte.GetComponent<AudioSource>().Play();
    }
}
