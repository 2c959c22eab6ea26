// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : les couleurs, les rectangles de l'interface et les énumérations.
using System.Globalization;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public static bool operator ==(Color lhs, Color rhs)
		{
			return lhs.r == rhs.r && lhs.g == rhs.g && lhs.b == rhs.b && lhs.a == rhs.a;
		}

		public static bool operator !=(Color lhs, Color rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object other)
		{
			return other is Color couleur && this == couleur;
		}

		public override int GetHashCode()
		{
			return (r, g, b, a).GetHashCode();
		}

		//la forme que WriteTextFile.Load relit : RGBA(1.000, 0.000, 0.000, 1.000)
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	//en pixels, depuis le coin haut gauche de l'ecran
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			Set(x, y, width, height);
		}

		public void Set(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float pointX, float pointY)
		{
			return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
		}
	}

	public enum PrimitiveType
	{
		Sphere,
		Cylinder,
		Cube
	}

	//les touches que les scripts nomment, et W pour l'axe Vertical
	public enum KeyCode
	{
		A, D, E, Q, S, W, Z,
		Space, Escape, LeftAlt, LeftShift, RightShift, LeftControl,
		UpArrow, DownArrow, LeftArrow, RightArrow
	}
}
