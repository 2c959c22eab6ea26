// L'hote du 3D Editor : pose les deux scenes (Scenes.cs), charge la scene 0, puis change chaque commande
// tapée (une par ligne) en clics et touches, jusqu'a la fin de l'entrée ou Application.Quit.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	//la ou l'on voit l'objet pointé : loin de tous les panneaux
	private const float objetX = 1500, objetY = 900;

	public static void Main()
	{
		Scenes.Register();
		Host.LoadLevel(0);
		Host.Frame();
		string ligne;
		while (!Host.quit && (ligne = Console.ReadLine()) != null)
			Run(ligne);
	}

	public static void Run(string ligne)
	{
		string[] mots = ligne.Trim().Split(' ');
		try
		{
			switch (mots[0])
			{
			case "frames": Frames(mots.Length > 1 ? int.Parse(mots[1]) : 1); break;
			case "click": Hold(float.Parse(mots[1]), float.Parse(mots[2]), 1); break;
			case "hold": Hold(float.Parse(mots[1]), float.Parse(mots[2]), int.Parse(mots[3])); break;
			case "type":
				Host.Type(float.Parse(mots[1]), float.Parse(mots[2]), string.Join(" ", mots.Skip(3)));
				Host.Frame();
				break;
			case "press": Host.Key(Enum.Parse<KeyCode>(mots[1]), true); break;
			case "release": Host.Key(Enum.Parse<KeyCode>(mots[1]), false); break;
			case "pick": Pick(string.Join(" ", mots.Skip(1))); break;
			case "screen": AfficherEcran(); break;
			case "objects": AfficherObjets(); break;
			case "": break;
			default: Console.WriteLine("unknown command: " + mots[0]); break;
			}
		}
		catch (Exception erreur) when (erreur is FormatException || erreur is IndexOutOfRangeException || erreur is ArgumentException)
		{
			Console.WriteLine("usage: frames N | click X Y | hold X Y N | type X Y TEXT | press KEY | release KEY | pick NAME | screen | objects");
		}
	}

	private static void Frames(int nombre)
	{
		for (int i = 0; i < nombre; i++)
			Host.Frame();
	}

	//le pointeur va en (x, y) pour une frame, appuie pendant ce nombre de frames, puis relache dans la suivante
	private static void Hold(float x, float y, int nombre)
	{
		Host.pointed = null;
		Host.Pointer(x, y);
		Host.Frame();
		Press(nombre);
	}

	private static void Press(int nombre)
	{
		Host.Button(true);
		Frames(nombre);
		Host.Button(false);
		Host.Frame();
	}

	//le pointeur sur l'objet (le lancer de rayon de l'hote), appui puis relachement
	private static void Pick(string nom)
	{
		GameObject objet = GameObject.Find(nom);
		if (objet == null)
		{
			Console.WriteLine("no object named " + nom);
			return;
		}
		Host.pointed = objet;
		Host.Pointer(objetX, objetY);
		Host.Frame();
		Press(1);
	}

	private static void AfficherEcran()
	{
		foreach (Control controle in Host.controls)
		{
			Rect r = controle.Rect;
			Console.WriteLine(controle.Kind + " " + r.x + "," + r.y + " " + r.width + "x" + r.height + " " + controle.Text.Replace("\n", "\\n"));
		}
	}

	private static void AfficherObjets()
	{
		foreach (GameObject objet in Host.objects)
		{
			Transform t = objet.transform;
			Renderer rendu = objet.GetComponent<Renderer>();
			Console.WriteLine(objet.name + " | parent " + (t.parent == null ? "-" : t.parent.name)
				+ " | position " + Texte(t.position) + " | rotation " + Texte(t.eulerAngles) + " | scale " + Texte(t.localScale)
				+ " | " + (rendu == null ? "no colour" : rendu.material.color.ToString())
				+ " | " + string.Join(", ", Host.Components(objet).OfType<MonoBehaviour>().Select(script => script.GetType().Name)));
		}
	}

	private static string Texte(Vector3 v)
	{
		return "(" + v.x.ToString("0.###") + ", " + v.y.ToString("0.###") + ", " + v.z.ToString("0.###") + ")";
	}
}
