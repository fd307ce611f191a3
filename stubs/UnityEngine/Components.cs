// A stand-in for the Unity engine: the components that the scripts read and set. There is no
// renderer and no sound: the host prints what they hold.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Component
    {
        public float orthographicSize = 300f;
        /// <summary>
        /// These are settable fields here, and the scenes set them. In Unity, pixelWidth and
        /// pixelHeight are read-only and come from the screen.
        /// </summary>
        public int pixelWidth = 800, pixelHeight = 600;
        public float nearClipPlane = 0.3f;

        /// <summary>
        /// Returns the first camera on an active object, whatever its tag. Unity gives the first
        /// enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { foreach (Camera c in Engine.Active<Camera>()) return c; return null; } }

        float MeiaLargura { get { return orthographicSize * pixelWidth / pixelHeight; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x / pixelWidth * 2 - 1) * MeiaLargura, p.y + (position.y / pixelHeight * 2 - 1) * orthographicSize, p.z + position.z);
        }

        internal bool InView(Vector3 ponto)
        {
            Vector3 p = transform.position;
            return Mathf.Abs(ponto.x - p.x) <= MeiaLargura && Mathf.Abs(ponto.y - p.y) <= orthographicSize;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string tag;
        public bool IsTag(string tag) { return this.tag == tag; }
    }

    /// <summary>Keeps the parameters set; its states (a tag and a length each) are set by the scene and
    /// it restarts at the first whenever its object is enabled.</summary>
    public class Animator : Component
    {
        public readonly SortedDictionary<string, object> parameters = new SortedDictionary<string, object>();
        readonly List<(string tag, float duracao)> estados = new List<(string, float)>();
        int estado;
        float tempo;

        public void AddState(string tag, float length) { estados.Add((tag, length)); }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { tag = estados.Count == 0 ? "" : estados[estado].tag };
        }

        internal void Restart() { estado = 0; tempo = 0; }

        internal void Tick(float dt)
        {
            tempo += dt;
            while (estado < estados.Count - 1 && tempo >= estados[estado].duracao)
            {
                tempo -= estados[estado].duracao;
                estado++;
            }
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> cores = new Dictionary<string, Color>();
        public Material(params string[] colorProperties) { foreach (string p in colorProperties) cores[p] = Color.white; }
        public bool HasProperty(string name) { return cores.ContainsKey(name); }
        public void SetColor(string name, Color value) { cores[name] = value; }
        public Color GetColor(string name) { return cores[name]; }
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Unity's AudioClip has no public constructor; here a clip is only a name.
        /// </summary>
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Play prints its clip's name.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public void Play() { Console.WriteLine("sound: " + (clip != null ? clip.name : name)); }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
    }

    public enum RenderMode { ScreenSpaceOverlay, WorldSpace }

    public class Canvas : Component
    {
        public RenderMode renderMode;
    }
}
