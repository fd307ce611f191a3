// A stand-in for the Unity engine: the fixed-step frame loop, script messages, invokes, time, input
// and scene loading. Engine is not Unity API: it is the part that the host (example/) drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> toDestroy = new List<GameObject>();
        static bool loading;
        static int frame;

        class Agendado { public MonoBehaviour quem; public string metodo; public double quando; public float repetir; }
        static readonly List<Agendado> invokes = new List<Agendado>();

        /// <summary>One frame of 1/60 s: physics, Update, LateUpdate, the invokes due, the destroys and a requested scene load.</summary>
        public static void Step(params string[] keys)
        {
            SceneManager.ApplyLoad();
            Input.Frame(keys);
            StartPending();
            Physics2D.Simulate(Time.deltaTime);
            foreach (Animator a in Active<Animator>()) a.Tick(Time.deltaTime);
            StartPending();
            foreach (MonoBehaviour b in Active<MonoBehaviour>()) if (b.started && b.gameObject.activeInHierarchy) Send(b, "Update");
            foreach (MonoBehaviour b in Active<MonoBehaviour>()) if (b.started && b.gameObject.activeInHierarchy) Send(b, "LateUpdate");
            RunInvokes();
            foreach (GameObject o in toDestroy.ToList())
                foreach (GameObject d in o.Subtree())
                {
                    objects.Remove(d);
                    invokes.RemoveAll(i => i.quem.gameObject == d);
                }
            toDestroy.Clear();
            frame++;
            Time.time = frame * Time.deltaTime;
            SceneManager.ApplyLoad();
        }

        /// <summary>A mouse click on the active object of that name, when it lies in the main camera's view.</summary>
        public static bool Click(string name)
        {
            SceneManager.ApplyLoad();
            StartPending();
            GameObject o = GameObject.Find(name);
            Camera cam = Camera.main;
            if (o == null || cam == null || !cam.InView(o.transform.position)) return false;
            UI.Button botao = o.GetComponent<UI.Button>();
            if (botao != null) botao.onClick.Invoke();
            else if (o.GetComponent<Collider2D>() != null) SendAll(o, "OnMouseDown");
            return true;
        }

        internal static void Load(Action build)
        {
            objects = new List<GameObject>();
            invokes.Clear();
            toDestroy.Clear();
            Physics2D.Clear();
            loading = true;
            build();
            loading = false;
            foreach (GameObject o in objects.ToList()) if (o.activeInHierarchy) Enabled(o);
        }

        /// <summary>The active objects of the scene, in the order they were made.</summary>
        public static List<GameObject> ActiveObjects() { return objects.Where(o => o.activeInHierarchy).ToList(); }

        internal static List<T> Active<T>() where T : class
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static void StartPending()
        {
            foreach (MonoBehaviour b in Active<MonoBehaviour>())
                if (!b.started && b.gameObject.activeInHierarchy) { b.started = true; Send(b, "Start"); }
        }

        internal static void Enabled(GameObject o)
        {
            Animator a = o.GetComponent<Animator>();
            if (a != null) a.Restart();
            if (loading) return;
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) AwakeAndEnable(b);
        }

        static void AwakeAndEnable(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            Send(b, "OnEnable");
        }

        internal static void Added(Component c)
        {
            if (!loading && c is MonoBehaviour b && c.gameObject.activeInHierarchy) AwakeAndEnable(b);
        }

        /// <summary>
        /// Copies only the object's own components, not its children, and leaves the copy without a
        /// parent; Unity clones the whole hierarchy. Fields in the copied components that point to
        /// the original object, or to one of its copied components, are redirected to the copy.
        /// </summary>
        internal static GameObject Instantiate(GameObject original)
        {
            GameObject copia = new GameObject(original.name + "(Clone)");
            copia.transform.position = original.transform.position;
            copia.transform.localScale = original.transform.localScale;
            copia.transform.eulerAngles = original.transform.eulerAngles;
            copia.SetActive(false);
            Dictionary<Component, Component> mapa = new Dictionary<Component, Component>();
            foreach (Component c in original.components.Skip(1))
            {
                Component n = c.Copy();
                n.gameObject = copia;
                if (n is MonoBehaviour b) { b.awoken = false; b.started = false; }
                copia.components.Add(n);
                mapa[c] = n;
            }
            foreach (Component n in mapa.Values)
                for (Type t = n.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(n);
                        if (v == original) f.SetValue(n, copia);
                        else if (v is Component c && mapa.ContainsKey(c)) f.SetValue(n, mapa[c]);
                    }
            copia.SetActive(original.activeSelf);
            return copia;
        }

        internal static void Destroy(GameObject o) { if (!toDestroy.Contains(o)) toDestroy.Add(o); }

        internal static void Schedule(MonoBehaviour b, string metodo, float tempo, float repetir)
        {
            invokes.Add(new Agendado { quem = b, metodo = metodo, quando = Time.time + (double)tempo, repetir = repetir });
        }

        internal static void Cancel(MonoBehaviour b, string metodo) { invokes.RemoveAll(i => i.quem == b && i.metodo == metodo); }

        static void RunInvokes()
        {
            Agendado proximo;
            while ((proximo = invokes.Where(i => i.quando <= Time.time + 1e-4).OrderBy(i => i.quando).FirstOrDefault()) != null)
            {
                if (proximo.repetir > 0) proximo.quando += proximo.repetir;
                else invokes.Remove(proximo);
                Send(proximo.quem, proximo.metodo);
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

        internal static void SendAll(GameObject o, string message, params object[] args)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Send(b, message, args);
        }

        /// <summary>Calls a script's message by name, public or private; an exception is printed, as Unity logs it, and play goes on.</summary>
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            if (!metodos.TryGetValue((b.GetType(), message), out MethodInfo m))
                metodos[(b.GetType(), message)] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 s for every frame. In Unity, deltaTime is the measured length of the last
        /// frame.
        /// </summary>
        public static readonly float deltaTime = 1f / 60f;
        public static float time { get; internal set; }
    }

    /// <summary>The host sets the keys held in each frame.</summary>
    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

        internal static void Frame(string[] keys) { before = held; held = new HashSet<string>(keys); }

        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return held.Contains(name) && !before.Contains(name); }
        public static bool GetKeyUp(string name) { return !held.Contains(name) && before.Contains(name); }

        /// <summary>From the arrow keys, as -1, 0 or 1.</summary>
        public static float GetAxis(string axisName)
        {
            string mais = axisName == "Horizontal" ? "right" : "up", menos = axisName == "Horizontal" ? "left" : "down";
            return (GetKey(mais) ? 1 : 0) - (GetKey(menos) ? 1 : 0);
        }
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host reads it and ends.</summary>
        public static bool quitRequested;
        public static void Quit() { quitRequested = true; }
        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogErrorFormat(string format, params object[] args) { Console.WriteLine("Error: " + string.Format(format, args)); }
        /// <summary>
        /// Draws nothing here; in Unity the ray appears in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Holds the scenes that the host registers, in build order.</summary>
    public static class SceneManager
    {
        static readonly List<(string nome, Action montar)> cenas = new List<(string, Action)>();
        static int atual = -1, pedida = -1;

        /// <summary>
        /// Not part of Unity: a scene is a builder method, not a file. Registering a name again
        /// replaces its builder and keeps its build index.
        /// </summary>
        public static void Register(string name, Action build)
        {
            int i = cenas.FindIndex(c => c.nome == name);
            if (i >= 0) cenas[i] = (name, build);
            else cenas.Add((name, build));
        }

        public static Scene GetActiveScene() { return new Scene { name = atual < 0 ? "" : cenas[atual].nome }; }

        /// <summary>Loads at the end of the frame; a scene that is not registered prints an error and nothing changes.</summary>
        public static void LoadScene(string sceneName) { LoadScene(cenas.FindIndex(c => c.nome == sceneName), sceneName); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex >= 0 && sceneBuildIndex < cenas.Count ? sceneBuildIndex : -1, "#" + sceneBuildIndex); }

        static void LoadScene(int indice, string nome)
        {
            if (indice < 0) Debug.LogErrorFormat("scene '{0}' is not in the build", nome);
            else pedida = indice;
        }

        internal static void ApplyLoad()
        {
            if (pedida < 0) return;
            atual = pedida;
            pedida = -1;
            Engine.Load(cenas[atual].montar);
        }
    }
}
