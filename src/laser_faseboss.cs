/*
 * Player laser that plays its sound on Start, moves right at a speed taken from the ship, and
 * destroys itself when its x leaves the dados_cam_boss bounds or it hits something other than the
 * ship or another player laser.
 */
using UnityEngine;

public class laser_faseboss : MonoBehaviour
{
    private move_nave_boss scriptDaNave;
    public GameObject objetoNave;
    public float vel;
    private dados_cam_boss tela;
    public GameObject objetoTela;
    private Transform pos_laser;
	  public GameObject audio;
    
	void Start ()
    {
        scriptDaNave = objetoNave.GetComponent<move_nave_boss>();
        // Example: a ship vel of 350 with the ship at rest gives 525; moving right at 100 gives
        // 625.
        vel = 1.5f * scriptDaNave.vel + objetoNave.GetComponent<Rigidbody2D>().velocity.x;
        tela = objetoTela.GetComponent<dados_cam_boss>();
		this.audio.GetComponent<AudioSource> ().Play();
	}
	void Update ()
    {
		pos_laser = this.gameObject.transform;
        this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(vel, 0);
        if (pos_laser.position.x >= tela.limit_sup.x || pos_laser.position.x <= tela.limit_inf.x)
        {
            Destroy(this.gameObject);
        }
    }
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name != objetoNave.name && col.name != "laser")
        {
            Destroy(this.gameObject );
        }
    }
}
