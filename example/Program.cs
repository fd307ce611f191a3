using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The host: registers the scenes, loads menuInicial, turns each typed line into keys held for some
/// frames or a click, and prints what is on screen. It ends at Application.Quit or at the end of
/// its input.
/// </summary>
public static class Program
{
    static readonly string[] teclas = { "left", "right", "up", "down", "space", "x" };

    public static void Main()
    {
        Iniciar();
        Console.WriteLine(Tela());
        string linha;
        while (!Application.quitRequested && (linha = Console.ReadLine()) != null)
        {
            Comando(linha);
            if (!Application.quitRequested) Console.WriteLine(Tela());
        }
    }

    public static void Iniciar()
    {
        Application.quitRequested = false;
        Cenas.Registrar();
        SceneManager.LoadScene("menuInicial");
        Engine.Step();
    }

    /// <summary>KEY... [N]: hold the keys for N frames (1 when not given); wait N: N frames with no
    /// key held; click NAME: a click on the active object of that name, then a frame.</summary>
    public static void Comando(string linha)
    {
        string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0) return;
        if (partes[0] == "click")
        {
            if (!Engine.Click(string.Join(" ", partes.Skip(1)))) Console.WriteLine("nothing to click there");
            Engine.Step();
            return;
        }
        int quadros = 1;
        if (int.TryParse(partes[partes.Length - 1], out int n)) { quadros = n; partes = partes.Take(partes.Length - 1).ToArray(); }
        if (partes.Length == 1 && partes[0] == "wait") partes = new string[0];
        else if (partes.Length == 0 || partes.Any(p => !teclas.Contains(p)))
        {
            Console.WriteLine("commands: KEY... [N] (keys: " + string.Join(" ", teclas) + "), wait N, click NAME");
            return;
        }
        for (int i = 0; i < quadros && !Application.quitRequested; i++) Engine.Step(partes);
    }

    /// <summary>The scene's name, then each active object: name, position, and where it has one its
    /// text, slider value, animator parameters, colour alpha or hidden renderer.</summary>
    public static string Tela()
    {
        StringBuilder s = new StringBuilder("== " + SceneManager.GetActiveScene().name + "\n");
        foreach (GameObject o in Engine.ActiveObjects())
        {
            s.Append(o.name + " " + o.transform.position);
            if (o.GetComponent<Text>() != null) s.Append(" \"" + o.GetComponent<Text>().text + "\"");
            if (o.GetComponent<Slider>() != null) s.Append(" value " + Numero(o.GetComponent<Slider>().value));
            Animator a = o.GetComponent<Animator>();
            if (a != null && a.parameters.Count > 0) s.Append(" [" + string.Join(" ", a.parameters.Select(p => p.Key + "=" + p.Value)) + "]");
            SpriteRenderer r = o.GetComponent<SpriteRenderer>();
            if (r != null && r.color.a < 1) s.Append(" alpha " + Numero(r.color.a));
            if (o.GetComponent<MeshRenderer>() != null && !o.GetComponent<MeshRenderer>().enabled) s.Append(" hidden");
            s.Append('\n');
        }
        return s.ToString();
    }

    static string Numero(float f) { return (Math.Round(f, 2) + 0.0).ToString(CultureInfo.InvariantCulture); }
}
