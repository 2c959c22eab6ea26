// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : le clavier et la souris tenus par l'hote, le temps, la console et l'application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		//down : appui dans cette frame ; up : relachement dans cette frame ; held : bouton tenu
		internal static bool down, up, held;

		//depuis le coin bas gauche de l'ecran
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		//-1, 0 ou 1 selon les fleches et les touches
		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
			case "Horizontal": return Axis(KeyCode.LeftArrow, KeyCode.A, KeyCode.RightArrow, KeyCode.D);
			case "Vertical": return Axis(KeyCode.DownArrow, KeyCode.S, KeyCode.UpArrow, KeyCode.W);
			default: throw new ArgumentException("Input Axis " + axisName + " is not setup");
			}
		}

		private static float Axis(KeyCode moins, KeyCode moins2, KeyCode plus, KeyCode plus2)
		{
			return (GetKey(plus) || GetKey(plus2) ? 1 : 0) - (GetKey(moins) || GetKey(moins2) ? 1 : 0);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}
	}

	public static class Time
	{
		//une frame dure toujours 0.02 s
		public static float deltaTime
		{
			get { return 0.02f; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		internal static int? level;

		//la scene est chargée a la fin de la frame
		public static void LoadLevel(int index)
		{
			level = index;
		}

		public static void Quit()
		{
			Host.quit = true;
		}
	}
}
