/*
 * Computes once, on Awake, world-space play bounds from this camera, read by the ship and laser
 * scripts.
 */
using UnityEngine;

public class dados_cam_boss : MonoBehaviour 
{	
	public Vector3 limit_sup;
	public Vector3 limit_inf;
	private Camera tela_jogo;
    public Vector3 tamanho_tela;

	void Awake () 
    {
        tela_jogo = this.gameObject.GetComponent<Camera>();
        tamanho_tela = tela_jogo.ScreenToWorldPoint(new Vector3(tela_jogo.pixelWidth, tela_jogo.pixelHeight, tela_jogo.nearClipPlane));
        limit_sup = tamanho_tela + new Vector3(0f, -10f, 0f);
        // Two times the position minus the corner mirrors the top-right corner through the camera,
        // giving the bottom-left one.
        limit_inf = 2*tela_jogo.transform.position - tamanho_tela + new Vector3(0f, 10f, 0f);
    }
}
