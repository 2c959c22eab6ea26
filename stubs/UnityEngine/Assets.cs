// Remplaçant du moteur Unity (ce n'est pas le code d'Unity) : seulement ce que les scripts de src/ appellent,
// écrit d'après leurs appels. Ici : materiaux, textures et Resources.Load.
using System;
using System.IO;

namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			// Any name gives a shader here; Unity returns null for an unknown name.
			return new Shader { name = name };
		}
	}

	//sans rendu, le shader ne sert a rien : seule la couleur compte
	public class Material : Object
	{
		public Color color = Color.white;

		public Material(Shader shader)
		{
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		private readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			pixels[y * width + x] = color;
		}

		//envoyer les pixels a la carte graphique : il n'y en a pas ici
		public void Apply()
		{
		}
	}

	public static class Resources
	{
		//l'asset Assets/Resources/<path>.* copié a coté du programme : un objet hors de la scene, avec un MeshRenderer ; sinon null
		public static Object Load(string path)
		{
			string dossier = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
			if (!Directory.Exists(dossier) || Directory.GetFiles(dossier, path + ".*").Length == 0)
				return null;
			GameObject asset = new GameObject(path, false);
			asset.AddComponent<MeshRenderer>();
			return asset;
		}
	}
}
