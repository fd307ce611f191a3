using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays from the start command's host in its own temporary working directory, where
/// stage.txt is saved.
/// </summary>
public abstract class Jogo : IDisposable
{
    readonly string anterior = Directory.GetCurrentDirectory();
    readonly string pasta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    protected Jogo()
    {
        Directory.CreateDirectory(pasta);
        Directory.SetCurrentDirectory(pasta);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(anterior);
        Directory.Delete(pasta, true);
    }

    protected static void Iniciar(int? stage = null)
    {
        if (stage != null) File.WriteAllText("stage.txt", stage + "\n");
        Program.Iniciar();
    }

    protected static void Digitar(params string[] linhas) { foreach (string l in linhas) Program.Comando(l); }

    protected static string Cena { get { return SceneManager.GetActiveScene().name; } }
    protected static string Salvo { get { return File.ReadAllLines("stage.txt")[0]; } }
    protected static bool Ativo(string nome) { return GameObject.Find(nome) != null; }
    protected static Vector3 Pos(string nome) { return GameObject.Find(nome).transform.position; }
    protected static T De<T>(string nome) where T : class { return GameObject.Find(nome).GetComponent<T>(); }

    /// <summary>From the menu's continue to the map, past the fade-in, to door n (at x -400 + 160 (n - 1)) and
    /// space; the player walks 400 units a second from x -480.</summary>
    protected static void Porta(int stage, int n)
    {
        Iniciar(stage);
        Digitar("click btnContinue", "wait 255", "right " + (int)Math.Ceiling((80 + 160 * (n - 1)) / (400 / 60f)), "space", "wait 1");
    }
}
