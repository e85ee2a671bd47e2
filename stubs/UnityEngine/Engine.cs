// Stand-in for the Unity engine: the frame loop that the host drives, written from what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Rotina
        {
            public MonoBehaviour dono;
            public IEnumerator passos;
            public double acorda;
        }

        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly Dictionary<Object, double> destruir = new Dictionary<Object, double>();
        internal static readonly List<Rotina> rotinas = new List<Rotina>();
        internal static bool noQuadro;
        const double folga = 1e-6;

        // Host side: every object of the scene that is active, parents before children.
        public static IEnumerable<GameObject> Ativos() =>
            objetos.ToList().SelectMany(GameObject.Arvore).Where(g => g.activeInHierarchy);

        // Host side: takes an object out of the scene, to be copied with Instantiate as a prefab.
        public static GameObject Prefab(GameObject g)
        {
            objetos.Remove(g);
            g.prefab = true;
            return g;
        }

        // Host side: one frame of 1/60 s.
        public static void Frame()
        {
            noQuadro = true;
            Time.deltaTime = Time.passo * Time.timeScale;
            Time.agora += Time.deltaTime;
            foreach (MonoBehaviour m in Scripts().Where(m => !m.iniciado).ToList())
            {
                m.iniciado = true;
                Chamar(m, "Start");
            }
            Fisica.Passo(Ativos().ToList(), Time.deltaTime);
            foreach (MonoBehaviour m in Scripts().Where(m => m.iniciado).ToList())
                if (m.enabled && !m.destroyed && m.gameObject.activeInHierarchy)
                    Chamar(m, "Update");
            foreach (Rotina r in rotinas.ToList())
                if (r.dono.destroyed) rotinas.Remove(r);
                else if (Time.agora + folga >= r.acorda && !Avancar(r)) rotinas.Remove(r);
            foreach (var par in destruir.Where(p => p.Value <= Time.agora + folga).ToList())
            {
                destruir.Remove(par.Key);
                if (!par.Key.destroyed) par.Key.Destruir();
            }
            Input.FimDoQuadro();
            noQuadro = false;
            SceneManagement.SceneManager.CarregarPendente();
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            Ativos().SelectMany(g => g.componentes.OfType<MonoBehaviour>()).Where(m => m.enabled);

        internal static bool Avancar(Rotina r)
        {
            try
            {
                if (!r.passos.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in " + r.dono.GetType().Name + ": " + e.Message);
                return false;
            }
            r.acorda = Time.agora + (r.passos.Current is WaitForSeconds w ? w.segundos : 0);
            return true;
        }

        // Calls a script's message by name, as Unity does, private ones too; an exception is printed and the frame goes on.
        internal static void Chamar(MonoBehaviour m, string mensagem, params object[] args)
        {
            MethodInfo metodo = m.GetType().GetMethod(mensagem, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (metodo == null) return;
            try
            {
                metodo.Invoke(m, metodo.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("Exception in " + m.GetType().Name + "." + mensagem + ": " + e.InnerException?.Message);
            }
        }

        internal static void Limpar()
        {
            foreach (GameObject g in objetos.ToList()) g.Destruir();
            destruir.Clear();
            rotinas.Clear();
            Fisica.Limpar();
        }
    }
}
