using UnityEngine;

/// <summary>
/// Enemy shot: moves left at 400 and is removed off screen or on hitting anything other than enemy
/// shots or the enemy ship.
/// </summary>
public class laser_inimigo : MonoBehaviour {
    public float vel;
    dados_cam tela;
    public GameObject objetoTela;
    Transform pos_laser;//posição do laser
    public GameObject audio;
    // Use this for initialization
    void Start () {
        vel = 400f;
        tela = objetoTela.GetComponent<dados_cam>();
        audio.GetComponent<AudioSource>().Play();
    }
	
	// Update is called once per frame
	void Update () {
        pos_laser = gameObject.transform;
        // Negative x, so it always flies left, towards the player.
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-vel, 0);//movimento do laser
        if (pos_laser.position.x >= tela.limit_sup.x || pos_laser.position.x <= tela.limit_inf.x)
        {
            Destroy(gameObject);//destroi laser
        }
    }
    public void OnTriggerEnter2D(Collider2D col)
    {
        // Names are compared exactly, so the enemy ship must keep this object name.
        if (col.name != "laser_inimigo" && col.name != "nave_inimigo1_0")
        {
            Destroy(gameObject);
        }
    }
}
