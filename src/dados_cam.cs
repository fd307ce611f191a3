using UnityEngine;

/// <summary>
/// Works out the camera's world-space edges, shrunk by 10 units, to serve as the play area.
/// </summary>
public class dados_cam : MonoBehaviour {

    public Vector3 limit_sup;//limite superior da tela
    public Vector3 limit_inf;//limite inferior da tela
    Camera tela_jogo;//acesso aos dados da camera
    public Vector3 tamanho_tela; //tamanho da tela

	// Use this for initialization
	void Awake () {
        tela_jogo = gameObject.GetComponent<Camera>();
        // The top-right screen corner in world space.
        tamanho_tela = tela_jogo.ScreenToWorldPoint(new Vector3(tela_jogo.pixelWidth, tela_jogo.pixelHeight, tela_jogo.nearClipPlane));
        limit_sup = tamanho_tela + new Vector3(0,-10,0);//diminui o valor para ele n saber da tela
        // Mirrors the top-right corner through the camera centre to get the bottom-left, e.g.
        // centre (0,0) and corner (400,300) give (-400,-300), then (-400,-290) after the 10-unit
        // inset.
        limit_inf = (2 * tela_jogo.transform.position) - tamanho_tela + new Vector3(0,10,0);//+10 para n sair da tela
    }

    // Update is called once per frame
    void Update () {

    }
}
