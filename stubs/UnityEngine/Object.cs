// Stand-in for the Unity engine: objects, game objects, components and the transform,
// written from what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool vivoA = a, vivoB = b;
            return vivoA && vivoB ? ReferenceEquals(a, b) : vivoA == vivoB;
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copias = new Dictionary<Object, Object>();
            GameObject copia = original.Copiar(null, copias);
            foreach (var par in copias)
                if (par.Key is MonoBehaviour)
                    Religar((Component)par.Value, copias);
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return copia;
        }

        // Points the copy's references to parts of the original at the copy's own parts.
        static void Religar(Component copia, Dictionary<Object, Object> copias)
        {
            for (Type t = copia.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object valor = f.GetValue(copia);
                    if (valor is Object o && copias.TryGetValue(o, out Object novo))
                        f.SetValue(copia, novo);
                    else if (valor is Object[] lista && lista.Any(e => e != null && copias.ContainsKey(e)))
                    {
                        var nova = (Object[])lista.Clone();
                        for (int i = 0; i < nova.Length; i++)
                            if (nova[i] != null && copias.TryGetValue(nova[i], out Object n)) nova[i] = n;
                        f.SetValue(copia, nova);
                    }
                }
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            double prazo = Time.agora + t;
            if (!Engine.destruir.TryGetValue(obj, out double antes) || prazo < antes)
                Engine.destruir[obj] = prazo;
        }

        internal virtual void Destruir() => destroyed = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> componentes = new List<Component>();
        bool ativo = true;
        internal bool prefab;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            componentes.Add(transform);
            Engine.objetos.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => ativo;
        public bool activeInHierarchy => !destroyed && ativo && (transform.parent == null ? !prefab : transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
        /// </summary>
        public void SetActive(bool value) => ativo = value;

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => componentes.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public T[] GetComponents<T>() where T : Component => componentes.OfType<T>().Where(c => !c.destroyed).ToArray();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        /// <summary>
        /// No Awake or OnEnable runs here, unlike Unity, which calls them when the component is
        /// added.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            componentes.Add(c);
            return c;
        }

        public static GameObject FindWithTag(string tag) => Engine.Ativos().FirstOrDefault(g => g.tag == tag);

        internal static IEnumerable<GameObject> Arvore(GameObject g) =>
            new[] { g }.Concat(g.transform.filhos.ToList().SelectMany(f => Arvore(f.gameObject)));

        internal GameObject Copiar(Transform pai, Dictionary<Object, Object> copias)
        {
            // The copy keeps the original's name; Unity's Instantiate adds "(Clone)" to it.
            var copia = new GameObject(name) { tag = tag, layer = layer, ativo = ativo };
            if (pai != null) Engine.objetos.Remove(copia);
            copias[this] = copia;
            copias[transform] = copia.transform;
            copia.transform.parent = pai;
            pai?.filhos.Add(copia.transform);
            copia.transform.localPosition = transform.localPosition;
            copia.transform.localScale = transform.localScale;
            copia.transform.angulo = transform.angulo;
            foreach (Component c in componentes.Skip(1).Where(c => !c.destroyed))
            {
                Component novo = c.Copia();
                novo.gameObject = copia;
                copia.componentes.Add(novo);
                copias[c] = novo;
            }
            foreach (Transform filho in transform.filhos.ToList())
                filho.gameObject.Copiar(copia.transform, copias);
            return copia;
        }

        internal override void Destruir()
        {
            base.Destruir();
            foreach (Component c in componentes) c.Destruir();
            foreach (Transform filho in transform.filhos.ToList()) filho.gameObject.Destruir();
            transform.parent?.filhos.Remove(transform);
            Engine.objetos.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>
        /// Copies every field, private and unserialized ones too. Unity's Instantiate copies only
        /// serialized fields and leaves the others at their initial values.
        /// </summary>
        internal virtual Component Copia() => (Component)MemberwiseClone();

        internal override void Destruir()
        {
            base.Destruir();
            if (!gameObject.destroyed) gameObject.componentes.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool iniciado;

        /// <summary>
        /// Here the routine stops only when its script is destroyed. Unity also stops it when the
        /// game object is deactivated, and returns a Coroutine.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var rotina = new Engine.Rotina { dono = this, passos = (IEnumerator)m.Invoke(this, null) };
            if (Engine.Avancar(rotina)) Engine.rotinas.Add(rotina);
        }

        internal override Component Copia()
        {
            var c = (MonoBehaviour)base.Copia();
            c.iniciado = false;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal float angulo;
        public Transform parent { get; internal set; }
        internal readonly List<Transform> filhos = new List<Transform>();

        float AnguloPai => parent == null ? 0 : parent.rotation.z;

        public Vector3 position
        {
            // A parent's localScale does not scale its children's positions here, unlike Unity.
            get => parent == null ? localPosition : parent.position + Girar(localPosition, parent.rotation.z);
            set => localPosition = parent == null ? value : Girar(value - parent.position, -parent.rotation.z);
        }

        public Quaternion rotation
        {
            get => new Quaternion(AnguloPai + angulo);
            set => angulo = value.z - AnguloPai;
        }

        public void Translate(float x, float y, float z) => position += Girar(new Vector3(x, y, z), rotation.z);

        /// <summary>
        /// The x and y angles are ignored; only the turn round z is kept.
        /// </summary>
        public void Rotate(float x, float y, float z) => angulo += z;

        public void SetParent(Transform p)
        {
            Vector3 mundo = position;
            float giro = rotation.z;
            parent?.filhos.Remove(this);
            if (parent == null) Engine.objetos.Remove(gameObject);
            parent = p;
            if (p == null) Engine.objetos.Add(gameObject);
            else p.filhos.Add(this);
            position = mundo;
            rotation = new Quaternion(giro);
        }

        internal static Vector3 Girar(Vector3 v, float graus)
        {
            double r = graus * Math.PI / 180;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }
    }
}
