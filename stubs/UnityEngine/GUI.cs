// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : l'interface immediate (GUI) et l'ecran.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	//chaque controle dessiné dans la frame est gardé pour l'hote ; un bouton prend l'appui de la frame s'il tombe dedans
	//et qu'aucun controle dessiné avant lui ne l'a pris
	public static class GUI
	{
		internal static readonly List<Control> drawn = new List<Control>();
		internal static bool taken;
		//le texte tapé dans cette frame, et le point du champ qui le prend
		internal static string typed;
		internal static float typedX, typedY;

		public static void Box(Rect position, string text)
		{
			drawn.Add(new Control("Box", position, text));
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add(new Control("Label", position, text));
		}

		public static bool Button(Rect position, string text)
		{
			return Press("Button", position, text, Input.down);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Press("Button", position, "[image " + image.width + "x" + image.height + "]", Input.down);
		}

		//vrai tant que l'appui est tenu
		public static bool RepeatButton(Rect position, string text)
		{
			return Press("RepeatButton", position, text, Input.held);
		}

		//le texte tapé dans ce champ cette frame, sinon celui donné
		public static string TextField(Rect position, string text)
		{
			if (typed != null && position.Contains(typedX, typedY))
			{
				text = typed;
				typed = null;
			}
			drawn.Add(new Control("TextField", position, text));
			return text;
		}

		private static bool Press(string kind, Rect position, string text, bool pressed)
		{
			drawn.Add(new Control(kind, position, text));
			if (taken || !pressed || !position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y))
				return false;
			taken = true;
			return true;
		}
	}
}
