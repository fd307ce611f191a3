/*
 * On Awake, applies InitialOpacity as the alpha of a white _Color tint on this object's material,
 * skipping full opacity and shaders without _Color.
 */
using UnityEngine;

namespace Tiled2Unity
{
    public class TiledInitialShaderProperties : MonoBehaviour
    {
        [Range(0.0f, 1.0f)]
        public float InitialOpacity = 1.0f;

        void Awake()
        {
            MeshRenderer meshRenderer = this.gameObject.GetComponent<MeshRenderer>();
            if (this.InitialOpacity != 1.0f && meshRenderer.material.HasProperty("_Color"))
            {
                meshRenderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, this.InitialOpacity));
            }
        }
    }
}
