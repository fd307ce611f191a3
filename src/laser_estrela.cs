using UnityEngine;

/// <summary>
/// Keeps the body spinning at a constant rate.
/// </summary>
public class laser_estrela : MonoBehaviour {
    public float rotacao;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        GetComponent<Rigidbody2D>().angularVelocity = rotacao;
    }
}
