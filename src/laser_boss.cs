/*
 * Enemy laser that plays its sound on Start, then each frame moves left at vel and destroys itself
 * when its x leaves the dados_cam_boss bounds or it touches anything but another enemy laser or
 * estrela_morte.
 */
using UnityEngine;

public class laser_boss : MonoBehaviour 
{
    public float vel;
    private dados_cam_boss tela;
    public GameObject objetoTela;
    private Transform pos_laser;
	public GameObject audio;
	
    void Start () 
    {
        // This overrides any value set in the inspector.
        vel = 400f;
        tela = objetoTela.GetComponent<dados_cam_boss>();
		this.audio.GetComponent<AudioSource>().Play();
	}
	void Update () 
    {
		pos_laser = this.gameObject.transform;
        this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-vel , 0);
        if (pos_laser.position.x >= tela.limit_sup.x || pos_laser.position.x <= tela.limit_inf.x)
        {
            Destroy(this.gameObject);
        }
    }
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name != "laser_inimigo" && col.name != "estrela_morte")
        {
            Destroy(this.gameObject);
        }                 
    }
}
