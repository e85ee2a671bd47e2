// Stand-in for the Unity engine: scenes, written from what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> cenas = new Dictionary<string, Action>();
        static Scene ativa;
        static string pendente;

        // Host side: the builder of a scene, as the build settings list it.
        public static void AddScene(string name, Action build) => cenas[name] = build;

        public static Scene GetActiveScene() => ativa;

        public static void LoadScene(string sceneName)
        {
            pendente = sceneName;
            if (!Engine.noQuadro) CarregarPendente();
        }

        internal static void CarregarPendente()
        {
            if (pendente == null) return;
            string nome = pendente;
            pendente = null;
            Engine.Limpar();
            ativa = new Scene { name = nome };
            Console.WriteLine("Scene loaded: " + nome);
            if (cenas.TryGetValue(nome, out Action construir)) construir();
            else Console.WriteLine("Scene '" + nome + "' is not in the build");
        }
    }
}
