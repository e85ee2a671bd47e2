// Stand-in for the Unity engine: 2D bodies, colliders and the contacts between them,
// written from what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public RigidbodyType2D bodyType;
        public float gravityScale = 1;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal abstract (float minX, float minY, float maxX, float maxY) Limites();

        internal static bool Tocam(Collider2D a, Collider2D b)
        {
            const float folga = 1e-4f;
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
            {
                Vector3 d = ca.transform.position - cb.transform.position;
                return Math.Sqrt(d.x * d.x + d.y * d.y) <= ca.radius + cb.radius + folga;
            }
            if (a is CircleCollider2D) (a, b) = (b, a);
            var la = a.Limites();
            if (b is CircleCollider2D c)
            {
                Vector3 p = c.transform.position;
                float dx = p.x - Math.Clamp(p.x, la.minX, la.maxX), dy = p.y - Math.Clamp(p.y, la.minY, la.maxY);
                return Math.Sqrt(dx * dx + dy * dy) <= c.radius + folga;
            }
            var lb = b.Limites();
            return la.minX <= lb.maxX + folga && lb.minX <= la.maxX + folga && la.minY <= lb.maxY + folga && lb.minY <= la.maxY + folga;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// Bounds here follow only the position and size. Unity's BoxCollider2D also scales the box
        /// with the transform and turns it with its rotation.
        /// </summary>
        internal override (float, float, float, float) Limites()
        {
            Vector3 p = transform.position;
            return (p.x - size.x / 2, p.y - size.y / 2, p.x + size.x / 2, p.y + size.y / 2);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override (float, float, float, float) Limites()
        {
            Vector3 p = transform.position;
            return (p.x - radius, p.y - radius, p.x + radius, p.y + radius);
        }
    }

    /// <summary>
    /// Carries only the other game object, unlike Unity's Collision2D, which also gives contact
    /// points and velocity.
    /// </summary>
    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    static class Fisica
    {
        const float gravidade = -9.81f;
        static HashSet<(Collider2D, Collider2D)> contatos = new HashSet<(Collider2D, Collider2D)>();

        internal static void Limpar() => contatos.Clear();

        static bool Solido(Collider2D c)
        {
            Rigidbody2D rb = c.GetComponent<Rigidbody2D>();
            return !c.isTrigger && (rb == null || rb.bodyType == RigidbodyType2D.Static);
        }

        /// <summary>
        /// Dynamic bodies here only land on top of static or bodiless solid colliders. Unity's
        /// solver also pushes bodies apart sideways and between two moving bodies.
        /// </summary>
        internal static void Passo(List<GameObject> ativos, float dt)
        {
            List<Collider2D> colisores = ativos.SelectMany(g => g.componentes.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed).ToList();
            foreach (GameObject g in ativos)
            {
                Rigidbody2D rb = g.GetComponent<Rigidbody2D>();
                if (rb == null || rb.bodyType != RigidbodyType2D.Dynamic) continue;
                Collider2D proprio = g.GetComponent<Collider2D>();
                float baseAntes = proprio == null ? 0 : proprio.Limites().minY;
                rb.velocity.y += gravidade * rb.gravityScale * dt;
                g.transform.position += new Vector3(rb.velocity.x * dt, rb.velocity.y * dt);
                if (proprio == null || proprio.isTrigger || rb.velocity.y > 0) continue;
                foreach (Collider2D chao in colisores)
                {
                    float topo = chao.Limites().maxY;
                    if (chao.gameObject == g || !Solido(chao) || baseAntes < topo - 1e-3f || !Collider2D.Tocam(proprio, chao)) continue;
                    g.transform.position += new Vector3(0, topo - proprio.Limites().minY);
                    rb.velocity.y = 0;
                }
            }

            var agora = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colisores.Count; i++)
                for (int j = i + 1; j < colisores.Count; j++)
                    if (colisores[i].gameObject != colisores[j].gameObject && Collider2D.Tocam(colisores[i], colisores[j]))
                        agora.Add((colisores[i], colisores[j]));
            // Only enter messages are sent; Unity also sends stay and exit ones.
            foreach (var (a, b) in agora.Where(p => !contatos.Contains(p)).ToList())
            {
                if (!Vale(a) || !Vale(b)) { agora.Remove((a, b)); continue; }
                Avisar(a, b);
                Avisar(b, a);
            }
            contatos = agora;
        }

        static bool Vale(Collider2D c) => c.enabled && !c.destroyed && c.gameObject.activeInHierarchy;

        static void Avisar(Collider2D quem, Collider2D outro)
        {
            bool gatilho = quem.isTrigger || outro.isTrigger;
            object arg = gatilho ? outro : new Collision2D { gameObject = outro.gameObject };
            foreach (MonoBehaviour m in quem.gameObject.componentes.OfType<MonoBehaviour>().ToList())
                Engine.Chamar(m, gatilho ? "OnTriggerEnter2D" : "OnCollisionEnter2D", arg);
        }
    }
}
