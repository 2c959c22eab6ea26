// Remplaçant du moteur Unity (ce n'est pas le code d'Unity). Ici ce que l'hote pilote, hors de l'API d'Unity :
// les scenes, la frame, la souris, le clavier, le texte tapé, et ce qu'il peut afficher (controles et objets).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	//un controle dessiné dans la derniere frame
	public record Control(string Kind, Rect Rect, string Text);

	public static class Host
	{
		private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		private static GameObject hovered, pressedOn;

		//l'objet sous le pointeur : le lancer de rayon de l'hote
		public static GameObject pointed;
		//Application.Quit a été appelé
		public static bool quit { get; internal set; }

		public static IReadOnlyList<GameObject> objects
		{
			get { return GameObject.scene; }
		}

		public static IReadOnlyList<Control> controls
		{
			get { return GUI.drawn; }
		}

		public static IReadOnlyList<Component> Components(GameObject objet)
		{
			return objet.components;
		}

		//ce qui construit la scene de cet index (celui de Application.LoadLevel)
		public static void Scene(int index, Action build)
		{
			scenes[index] = build;
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		//tous les objets s'en vont, puis la scene se construit
		public static void LoadLevel(int index)
		{
			Application.level = null;
			foreach (GameObject objet in GameObject.scene)
				objet.destroyed = true;
			GameObject.scene.Clear();
			pointed = hovered = pressedOn = null;
			scenes[index]();
		}

		//le pointeur, depuis le coin haut gauche comme l'interface
		public static void Pointer(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		}

		public static void Button(bool down)
		{
			Input.down = down && !Input.held;
			Input.up = !down && Input.held;
			Input.held = down;
		}

		public static void Key(KeyCode key, bool down)
		{
			if (down)
				Input.keys.Add(key);
			else
				Input.keys.Remove(key);
		}

		//le champ de texte sous (x, y) prend ce texte dans la prochaine frame
		public static void Type(float x, float y, string text)
		{
			GUI.typed = text;
			GUI.typedX = x;
			GUI.typedY = y;
		}

		//une frame : Start, la souris, FixedUpdate et les Rigidbody, Update, OnGUI, puis la scene demandée
		public static void Frame()
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started)
				{
					script.started = true;
					Send(script, "Start");
				}
			}
			if (hovered != null && hovered != pointed)
				Message(hovered, "OnMouseExit");
			hovered = pointed;
			if (pointed != null)
			{
				Message(pointed, "OnMouseOver");
				if (Input.down)
				{
					pressedOn = pointed;
					Message(pointed, "OnMouseDown");
				}
			}
			if (Input.up && pressedOn != null)
			{
				Message(pressedOn, "OnMouseUp");
				pressedOn = null;
			}
			foreach (MonoBehaviour script in Scripts())
				Send(script, "FixedUpdate");
			foreach (GameObject objet in GameObject.scene)
			{
				Rigidbody corps = objet.GetComponent<Rigidbody>();
				if (corps != null)
					objet.transform.position += corps.velocity * Time.deltaTime;
			}
			foreach (MonoBehaviour script in Scripts())
				Send(script, "Update");
			GUI.drawn.Clear();
			GUI.taken = false;
			foreach (MonoBehaviour script in Scripts())
				Send(script, "OnGUI");
			Input.down = Input.up = false;
			GUI.typed = null;
			if (Application.level != null)
				LoadLevel(Application.level.Value);
		}

		private static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject objet in GameObject.scene)
			{
				foreach (Component composant in objet.components)
				{
					if (composant is MonoBehaviour script)
						scripts.Add(script);
				}
			}
			return scripts;
		}

		private static void Message(GameObject objet, string message)
		{
			foreach (Component composant in objet.components.ToArray())
				Send(composant, message);
		}

		//le message est trouvé par son nom, quel que soit son acces ; une exception est affichée et la frame continue
		internal static void Send(Component composant, string message)
		{
			if (!(composant is MonoBehaviour) || composant.gameObject.destroyed)
				return;
			Type type = composant.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo methode))
				messages[(type, message)] = methode = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
			if (methode == null)
				return;
			try
			{
				methode.Invoke(composant, null);
			}
			catch (TargetInvocationException erreur)
			{
				Console.WriteLine(erreur.InnerException);
			}
		}
	}
}
