/*
 * Ends the ship level when the object named "nave" overlaps this trigger. It centres the camera on
 * the portal, parks the ship there, fades the ship's sprite and shows the success object. It then
 * raises the saved stage in stage.txt to at least 4 and loads the map scene 4 seconds later.
 */
using UnityEngine;

public class portal_nave : MonoBehaviour {
    public move_scene_space paralax;
    public GameObject objetomapa;
    public GameObject nave;
    SpriteRenderer alpha;
    bool entrounoportal;
    public GameObject camera;
    public GameObject sucesso;

    void Start()
    {
        alpha = nave.GetComponent<SpriteRenderer>();
        paralax = objetomapa.GetComponent<move_scene_space>();
        entrounoportal = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (entrounoportal)
        {
            // Alpha drops by 0.1 per second, so the sprite reaches zero alpha after about ten
            // seconds.
            alpha.color = alpha.color - new Color(0,0,0,0.1f)*Time.deltaTime;
        }
    }

    private string stageFile = "stage.txt";//nome do arquivo

    /// <summary>
    /// Runs on every physics step the ship overlaps, repeating the file read and the scheduled load
    /// each time.
    /// </summary>
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.name == "nave")
        {
            camera.transform.position = new Vector3(gameObject.transform.position.x, camera.transform.position.y, camera.transform.position.z);//move a camera
            entrounoportal = true;
            nave.transform.position = gameObject.transform.position;
            sucesso.SetActive(true);

            System.IO.StreamReader theReader = new System.IO.StreamReader(stageFile, System.Text.Encoding.Default);
            string line = theReader.ReadLine();//lê stage
            // Only raises the stage; a saved 5 or 6 is kept. Stage 4 is what opens porta4 in
            // playerScript.
            if (int.Parse(line) < 4)
            {
                theReader.Close();

                System.IO.StreamWriter theWriter = new System.IO.StreamWriter(stageFile);//sobreescreve stage
                theWriter.WriteLine("4");
                theWriter.Close();
            }
            theReader.Close();
            Invoke("sairJogo", 4);
        }
    }
    void sairJogo()
    {
        Application.LoadLevel("mapaJogo");
    }
}
