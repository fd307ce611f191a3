/*
 * Runs an enemy that moves up and down, reversing every half second, and may fire a volley of four
 * laser copies at most once per second. Each trigger entry by an object named "laser" lowers vida,
 * and the enemy is destroyed once vida reaches zero.
 */
using UnityEngine;

public class move_inimigo : MonoBehaviour {
    public GameObject player;
    public float direction;
    public float velocidade;
    float tempo;
    public GameObject laser_inimigo1;
    public GameObject laser_inimigo2;
    public GameObject laser_inimigo3;
    public GameObject laser_inimigo4;
    public GameObject audio;
    float tempo2;
    public int vida;

    // Use this for initialization
    void Start () {
        direction = 1f;
        velocidade = 100f;
        vida = 10;
	}
	
	// Update is called once per frame
	void Update () {
        // Each laser hit takes 1 off vida; several can land in one frame, so it can pass below 0.
        if(vida <= 0)
        {
            Destroy(gameObject);
            audio.GetComponent<AudioSource>().Play();
        }
        // tempo starts at 0, so the first reversal comes within half a second. At velocidade 100
        // each leg covers about 50 units.
        if (Time.time > tempo + 0.5)
        {
            tempo = Time.time;
            direction *= -1;
        }
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0,velocidade*direction);
        // The integer Random.Range excludes its top value and yields 1 to 99. Only 1 to 9 pass, so
        // roughly 9 frames in 99 fire once a second has passed since the last volley.
        if(Random.Range(1, 100) < 10  && Time.time>tempo2+1)//chance de atirar
        {
            tempo2 = Time.time;
            // Each copy spawns at the enemy's position plus its template's local position, so the
            // templates act as muzzle offsets. The copies are named "laser_inimigo", which is how
            // laser_inimigo and movenave recognise them.
            GameObject laser = (GameObject)Instantiate(laser_inimigo1);
            laser.name = "laser_inimigo";
            laser.transform.localPosition = gameObject.transform.position + laser_inimigo1.transform.localPosition;
            laser.SetActive(true);
            GameObject laser2 = (GameObject)Instantiate(laser_inimigo2);
            laser2.name = "laser_inimigo";
            laser2.transform.localPosition = gameObject.transform.position + laser_inimigo2.transform.localPosition;
            laser2.SetActive(true);
            GameObject laser3 = (GameObject)Instantiate(laser_inimigo3);
            laser3.name = "laser_inimigo";
            laser3.transform.localPosition = gameObject.transform.position + laser_inimigo3.transform.localPosition;
            laser3.SetActive(true);
            GameObject laser4 = (GameObject)Instantiate(laser_inimigo4);
            laser4.name = "laser_inimigo";
            laser4.transform.position = gameObject.transform.position + laser_inimigo4.transform.localPosition;
            laser4.SetActive(true);
        }
	}
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name=="laser")
        {
            // With vida starting at 10, ten separate hits destroy the enemy.
            vida-=1;
                }
    }
}
