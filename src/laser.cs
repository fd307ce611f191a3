/*
 * Moves a player shot horizontally at a speed fixed at spawn. It is destroyed at the dados_cam
 * limits or when it touches anything other than the ship or another laser.
 */
using UnityEngine;

public class laser : MonoBehaviour {
    movenave scriptDaNave;
    public GameObject objetoNave;
    public float vel;
    dados_cam tela;
    public GameObject objetoTela;
    Transform pos_laser;//posição do laser
    public GameObject audio;

	// Use this for initialization
	void Start () {
        scriptDaNave = objetoNave.GetComponent<movenave>();
        // Computed once: 1.5 times movenave.vel plus the ship's current x velocity. With vel 350
        // and a still ship this gives 525.
        vel = 1.5f * scriptDaNave.vel + objetoNave.GetComponent<Rigidbody2D>().velocity.x;
        tela = objetoTela.GetComponent<dados_cam>();
        audio.GetComponent<AudioSource>().Play();
    }
	
	// Update is called once per frame
	void Update () {
        pos_laser = gameObject.transform;
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(vel, 0);//movimento do laser
        if(pos_laser.position.x >= tela.limit_sup.x || pos_laser.position.x <= tela.limit_inf.x)
        {
            Destroy(gameObject);//destroi laser
        }
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        // The check compares names, so any object named like the ship or "laser" passes through.
        if (col.name != objetoNave.name && col.name!= "laser")
        {
            Destroy(gameObject);
        }
    }
}
