// The host's part of Unity: loads the scenes, runs the frames, takes keys and button clicks as typed commands
// and prints what a player would see.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Programa
{
    /// <summary>
    /// Registers the scenes, loads the menu, then runs one typed command per line until input ends
    /// or the game asks to quit.
    /// </summary>
    public static void Main()
    {
        // Invariant culture makes numbers print and parse with a dot, as in the positions that
        // show prints.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Cenas.Registrar();
        SceneManager.LoadScene("MenuInicial");
        string linha;
        while (!Application.quitRequested && (linha = Console.ReadLine()) != null)
            Executar(linha);
    }

    public static void Executar(string linha)
    {
        // Splits at the first space into a command and its argument, so "click Menu.X" gives
        // "click" and "Menu.X".
        string[] partes = linha.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0 || partes[0].StartsWith("#")) return;
        string arg = partes.Length > 1 ? partes[1].Trim() : "";
        switch (partes[0])
        {
            case "hold": Input.SetKey(arg, true); break;
            case "release": Input.SetKey(arg, false); break;
            case "frames":
                // A failed parse leaves n at 0, so no frame runs after the message.
                if (!int.TryParse(arg, out int n)) Console.WriteLine("frames takes a number of frames");
                for (int i = n; i > 0; i--) Engine.Frame();
                break;
            case "click": Clicar(arg); break;
            case "show": Mostrar(); break;
            // Called from the host, outside a frame, so the scene loads at once.
            case "scene": SceneManager.LoadScene(arg); break;
            default: Console.WriteLine("Unknown command: " + partes[0]); break;
        }
    }

    // A UI button: the public method of the active script of that type.
    static void Clicar(string alvo)
    {
        // The argument is Type.Method. The first enabled script on an active object whose type
        // name matches has that public instance method called with no arguments; without a dot,
        // the name is empty and no method is found.
        string[] nomes = alvo.Split('.');
        MonoBehaviour script = Engine.Ativos().SelectMany(g => g.GetComponents<MonoBehaviour>())
            .FirstOrDefault(m => m.enabled && m.GetType().Name == nomes[0]);
        MethodInfo metodo = script?.GetType().GetMethod(nomes.Length > 1 ? nomes[1] : "", BindingFlags.Instance | BindingFlags.Public);
        if (script == null) Console.WriteLine("No active " + nomes[0] + " in the scene");
        else if (metodo == null) Console.WriteLine(nomes[0] + " has no button " + (nomes.Length > 1 ? nomes[1] : ""));
        else metodo.Invoke(script, null);
    }

    static void Mostrar()
    {
        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        // Prints root objects with tag, position and sprite material, then every active Text and
        // Slider, each Slider under its parent's name.
        foreach (GameObject g in Engine.Ativos().Where(g => g.transform.parent == null))
            Console.WriteLine($"  {g.name} [{g.tag}] {g.transform.position} {g.GetComponent<SpriteRenderer>()?.material?.name}".TrimEnd());
        foreach (GameObject g in Engine.Ativos())
        {
            if (g.GetComponent<Text>() is Text t) Console.WriteLine($"  Text {g.name}: {t.text}");
            if (g.GetComponent<Slider>() is Slider s) Console.WriteLine($"  Slider {g.transform.parent?.gameObject.name ?? g.name}: {s.value}");
        }
        GameObject jogador = Engine.Ativos().FirstOrDefault(g => g.tag == "Player" && g.GetComponent<Animator>() != null);
        if (jogador != null) Console.WriteLine($"  Animator {jogador.name}: scale.x={jogador.transform.localScale.x} {jogador.GetComponent<Animator>()}");
    }
}
