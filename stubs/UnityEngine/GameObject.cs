// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : les objets de la scene et leurs composants.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		//les objets de la scene, dans l'ordre de leur création
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name) : this(name, true)
		{
		}

		//un asset (Resources.Load) n'est pas dans la scene
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			Attach(new Transform());
			if (inScene)
				scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public static GameObject Find(string name)
		{
			return scene.Find(objet => objet.name == name);
		}

		//un cube, une sphere ou un cylindre blanc
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			// Only a MeshRenderer is added; Unity also gives a primitive a mesh filter and a
			// collider.
			GameObject primitive = new GameObject(type.ToString());
			primitive.AddComponent<MeshRenderer>();
			return primitive;
		}

		//attache le composant puis appelle son Awake
		public Component AddComponent(Type componentType)
		{
			Component composant = (Component)Activator.CreateInstance(componentType);
			Attach(composant);
			Host.Send(composant, "Awake");
			return composant;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			foreach (Component composant in components)
			{
				if (composant is T trouve)
					return trouve;
			}
			return default(T);
		}

		internal void Attach(Component composant)
		{
			composant.gameObject = this;
			components.Add(composant);
		}

		//sortir de la scene avec ses enfants
		internal void Remove()
		{
			foreach (Transform enfant in transform.children.ToArray())
				enfant.gameObject.Remove();
			transform.parent = null;
			destroyed = true;
			scene.Remove(this);
		}
	}
}
