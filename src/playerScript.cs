using UnityEngine;

/// <summary>
/// Map character: loads saved progress, opens unlocked doors and starts the chosen stage with
/// space.
/// </summary>
public class playerScript : MonoBehaviour
{

    private bool left, right;//variaveis que indicam a tecla que a gente esta precionando

    private Animator animator;//permite acesso ao objeto de animaçãoo

    int direction; //variavel que armazena a direção em que o personagem se move

    private SpriteRenderer sprite;//permite acesso ao objeto de renderizaçãoo

    int duration;//regula a intensidade da transição

    public GameObject porta1;//permite acesso ao objeto da porta 1
    public GameObject porta2;//permite acesso ao objeto da porta 2
    public GameObject porta3;//permite acesso ao objeto da porta 3
    public GameObject porta4;//permite acesso ao objeto da porta 4
    public GameObject porta5;//permite acesso ao objeto da porta 5
    public GameObject porta6;//permite acesso ao objeto da porta 6
    public GameObject textoObscuro;

    string line;//armazena a linha lida pelo arquivo
    int stage;//armazena o ultimo stage
    bool iniciar;//armazena se iniciar uma cena

    bool fadein = true;//estado do fade
    
    private string stageFile = "stage.txt";//nome do arquivo

    void Start()
    {
        animator = GetComponent<Animator>();//transmite os dados de animaçãoo
        sprite = gameObject.GetComponent<SpriteRenderer>();//transmite os dados de renderização
        // The first run creates the save file at stage 1, so the first door is always open.
        if (System.IO.File.Exists(stageFile))//confere se o arquivo existe
        {
            System.IO.StreamReader theReader = new System.IO.StreamReader(stageFile, System.Text.Encoding.Default);//declara arquivo para leitura
            line = theReader.ReadLine();//lê linha
            theReader.Close();//fecha o arquivo
        }else{
            System.IO.StreamWriter theWriter = System.IO.File.CreateText(stageFile);//cria arquivo caso não exista
            theWriter.WriteLine("1");//valor inicial do stage
            theWriter.Close();//fecha o arquivo
            line = "1";
        }
        // The save file must hold an integer on its first line.
        stage = int.Parse(line);//converte de string para inteiro
        // Doors open step by step: stage n opens every door up to n.
        if (stage >= 1)
        {
            porta1.GetComponent<Animator>().SetBool("aberta",true);//permite acesso a primeira caixa
        }
        if (stage >= 2)
        {
            porta2.GetComponent<Animator>().SetBool("aberta",true);//permite acesso a segunda caixa
        }
        if (stage >= 3)
        {
            porta3.GetComponent<Animator>().SetBool("aberta", true);//permite acesso a terceira caixa
        }
        if (stage >= 4)
        {
            porta4.GetComponent<Animator>().SetBool("aberta", true);//permite acesso a quarta caixa
        }
        if (stage >= 5)
        {
            porta5.GetComponent<Animator>().SetBool("aberta", true);//permite acesso a quinta caixa
        }
        // Stage 6 or more shows the extra text instead of a sixth door.
        if (stage >= 6)
        {
            textoObscuro.SetActive(true);
        }
    }

    void Update()
    {
        left = Input.GetKey("left");//caso precione tecla esquerda
        right = Input.GetKey("right");//caso precione tecla direita
        // Key-down is true for only one frame, so the trigger below acts only on the frame space
        // is pressed.
        iniciar = Input.GetKeyDown("space");//caso precione espaço

        if (fadein)//prepara efeito de abertura
        {
            // The fade-in goes up one step a frame, taking 255 frames no matter the frame rate.
            duration++;
            // Color clamps RGB to 1, so the 255 values draw as plain white.
            sprite.color = new Color(255, 255, 255, duration/255f);//aumenta intensidade
            if (duration == 255)
            {
                fadein = false;//desativa efeito
                sprite.color = new Color(255, 255, 255, 1);//tela em sua intensidade máxima
            }
        }
        // Input is ignored until the fade-in ends.
        if (right && !fadein)//caso ele clique na tecla direita
        {
            direction = 1;//direção positiva
            // Flipping the x scale turns the sprite to face the walking direction.
            gameObject.transform.localScale = new Vector3(1, 1, 0);//andar para a direita
            animator.SetInteger("velocidade", 1);//troca animação para andando
        }else if (left && !fadein)//caso ele clique na tecla esquerda
        {
            direction = -1;//direção negativa
            gameObject.transform.localScale = new Vector3(-1, 1, 0);//andar para a esquerda
            animator.SetInteger("velocidade", 1);//troca animação para andando
        }else{
            direction = 0;//direção nula
            animator.SetInteger("velocidade", 0);//troca animação para idle
        }
        // Walking is stopped between x = -504 and 506 only in the direction that would go past the
        // edge.
        if(!fadein && ((gameObject.transform.position.x > -504 && direction == -1)||(gameObject.transform.position.x < 506 && direction == 1)))
        {
            gameObject.transform.position += direction * gameObject.transform.right * 400f * Time.deltaTime;//move o personagem
        }
    }

    void OnTriggerStay2D(Collider2D col)//Detecta a colisão com o portal
    {
        // A door needs stage high enough, contact and space pressed on this frame.
        if (col.name == "porta1" && stage >= 1 && iniciar)
        {
            Debug.Log("Inicnado tela 1");
            Application.LoadLevel("mainPlataforma1");//permite interagir com a primeira caixa
        }
        else if (col.name == "porta2" && stage >= 2 && iniciar)
        {
            Debug.Log("Inicnado tela 2");
            Application.LoadLevel("mainQuiz");//permite interagir com a segunda caixa
        }
        else if (col.name == "porta3" && stage >= 3 && iniciar)
        {
            Debug.Log("Inicnado tela 3");
            Application.LoadLevel("jogo_nave");//permite interagir com a terceira caixa
        }
        else if (col.name == "porta4" && stage >= 4 && iniciar)
        {
            Debug.Log("Inicnado tela 4");
            Application.LoadLevel("boss_nave");//permite interagir com a quarta caixa
        }
        else if (col.name == "porta5" && stage >= 5 && iniciar)
        {
            Debug.Log("Inicnado tela 5");
            Application.LoadLevel("medusaCena");//permite interagir com a quinta caixa
        }
    }
}
