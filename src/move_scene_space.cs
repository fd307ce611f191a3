using UnityEngine;

/// <summary>
/// Scrolls the space map, and all that is on it, to the left at vel units a second, so the ship
/// flies through the stage.
/// </summary>
public class move_scene_space : MonoBehaviour {
    public float vel;

	// Update is called once per frame
	void Update () {
        gameObject.transform.position -= new Vector3(vel * Time.deltaTime, 0, 0);
	}
}
