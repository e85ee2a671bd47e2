/*
 * Helpers for xUnit tests that build scenes through Cenas and drive them with the same commands
 * the host takes. Engine, scene and input state are static, so the assembly attribute runs tests
 * one at a time, and Cena resets shared static flags before each scene. Saida captures what
 * commands print. Vida and Matar reach enemies' vida field by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the game's scenes through example/'s builders and drives them with its commands, as a player does.
static class Ajuda
{
    /// <summary>
    /// Registers the builders once, before any helper runs.
    /// </summary>
    static Ajuda() => Cenas.Registrar();

    public static void Cena(string nome)
    {
        foreach (string tecla in new[] { "p", "space", "left", "right", "a", "d" }) Input.SetKey(tecla, false);
        AndroidControl.MobileFire = AndroidControl.MobileJump = AndroidControl.Direita = AndroidControl.Esquerda = false;
        BossCarabydis.BossDead = false;
        PlayerPrefs.SetInt("Personagem", 0);
        Time.timeScale = 1;
        UnityEngine.Random.InitState(7);
        // Two frames let every script start and update, including scripts created during the first
        // frame's Start.
        Rodar("scene " + nome, "frames 2");
    }

    public static void Rodar(params string[] comandos)
    {
        foreach (string c in comandos) Programa.Executar(c);
    }

    public static string Saida(params string[] comandos)
    {
        TextWriter antes = Console.Out;
        var saida = new StringWriter();
        Console.SetOut(saida);
        // The console is restored even when a command throws.
        try { Rodar(comandos); }
        finally { Console.SetOut(antes); }
        return saida.ToString();
    }

    public static string CenaAtiva => SceneManager.GetActiveScene().name;
    public static List<GameObject> Todos(string nome) => Engine.Ativos().Where(g => g.name == nome).ToList();
    public static GameObject Um(string nome) => Todos(nome).FirstOrDefault();
    public static string Texto(string nome) => Um(nome)?.GetComponent<Text>().text;
    public static Vector3 Pos(GameObject g) => g.transform.position;

    public static GameObject Criar(GameObject prefab, float x, float y) => UnityEngine.Object.Instantiate(prefab, new Vector3(x, y), Quaternion.identity);

    public static int Vida(GameObject g) => (int)Script(g).GetType().GetField("vida").GetValue(Script(g));
    public static void Matar(GameObject g) => Script(g).GetType().GetField("vida").SetValue(Script(g), 0);
    /// <summary>
    /// Takes the first script that has a public vida field; Vida casts its value to int.
    /// </summary>
    static MonoBehaviour Script(GameObject g) => g.GetComponents<MonoBehaviour>().First(m => m.GetType().GetField("vida") != null);

    // Frames run one by one, with what was seen after each.
    public static List<T> Ver<T>(int quadros, Func<T> olhar) =>
        Enumerable.Range(0, quadros).Select(_ => { Rodar("frames 1"); return olhar(); }).ToList();
}
