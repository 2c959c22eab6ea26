// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : les vecteurs et les rotations.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			Set(x, y, z);
		}

		public void Set(float newX, float newY, float newZ)
		{
			x = newX;
			y = newY;
			z = newZ;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion(float x, float y, float z, float w)
		{
			Set(x, y, z, w);
		}

		public void Set(float newX, float newY, float newZ, float newW)
		{
			x = newX;
			y = newY;
			z = newZ;
			w = newW;
		}

		//en degrés : z autour de z, puis x autour de x, puis y autour de y (axes du monde)
		public static Quaternion Euler(float x, float y, float z)
		{
			return Multiply(Multiply(AngleAxis(y, new Vector3(0, 1, 0)), AngleAxis(x, new Vector3(1, 0, 0))), AngleAxis(z, new Vector3(0, 0, 1)));
		}

		//l'inverse de Euler, en degrés de 0 a 360, lu sur la matrice de rotation
		public Vector3 eulerAngles
		{
			get
			{
				double sinX = Math.Clamp(2 * (w * x - y * z), -1, 1);
				double angleX = Math.Asin(sinX);
				double angleY, angleZ;
				if (Math.Abs(sinX) < 0.99999)
				{
					angleY = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					angleZ = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else
				{
					angleY = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					angleZ = 0;
				}
				return new Vector3(Degres(angleX), Degres(angleY), Degres(angleZ));
			}
		}

		private static float Degres(double radians)
		{
			return (float)((radians * 180 / Math.PI % 360 + 360) % 360);
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double demi = angle * Math.PI / 360;
			float sinus = (float)(Math.Sin(demi) / Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z));
			return new Quaternion(axis.x * sinus, axis.y * sinus, axis.z * sinus, (float)Math.Cos(demi));
		}

		//a puis b : la rotation b faite dans les axes de a
		internal static Quaternion Multiply(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			                      a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			                      a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			                      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		internal static Vector3 Apply(Quaternion q, Vector3 v)
		{
			Quaternion tourne = Multiply(Multiply(q, new Quaternion(v.x, v.y, v.z, 0)), q.Inverse());
			return new Vector3(tourne.x, tourne.y, tourne.z);
		}

		internal Quaternion Inverse()
		{
			return new Quaternion(-x, -y, -z, w);
		}

		//une rotation est de longueur 1 ; (0,0,0,0) n'en est pas une et vaut aucune rotation
		internal Quaternion Normalized()
		{
			float longueur = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
			if (longueur == 0)
				return identity;
			return new Quaternion(x / longueur, y / longueur, z / longueur, w / longueur);
		}
	}

	public static class Mathf
	{
		//égaux a un millionieme pres de la plus grande valeur (ou de 1 pres de zero) : le bruit des calculs en float
		public static bool Approximately(float a, float b)
		{
			// Near zero this allows up to 1e-6; Unity's tolerance there is eight times float
			// epsilon, far smaller.
			return Math.Abs(a - b) <= 1e-6f * Math.Max(1, Math.Max(Math.Abs(a), Math.Abs(b)));
		}
	}

	public enum Space
	{
		World,
		Self
	}
}
