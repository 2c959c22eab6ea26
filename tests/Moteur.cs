using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

//un seul moteur : les tests passent l'un apres l'autre
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//chaque test part d'une scene vide, avec les scenes de l'exemple enregistrées,
//dans un dossier temporaire ou les scripts ecrivent leurs fichiers
public abstract class Moteur : IDisposable
{
	private readonly string dossier = Directory.CreateTempSubdirectory("3d-editor").FullName;
	private readonly string avant = Directory.GetCurrentDirectory();
	private readonly TextWriter console = Console.Out;

	protected Moteur()
	{
		// Relative file paths then land in this test's own folder, deleted in Dispose.
		Directory.SetCurrentDirectory(dossier);
		Scenes.Register();
		// An empty scene -1, loaded so each test starts with no objects.
		Host.Scene(-1, () => { });
		Host.LoadLevel(-1);
	}

	public void Dispose()
	{
		// Release every key so none held by a failing test carries into the next.
		foreach (KeyCode touche in Enum.GetValues<KeyCode>())
			Host.Key(touche, false);
		Console.SetOut(console);
		Directory.SetCurrentDirectory(avant);
		Directory.Delete(dossier, true);
	}

	protected static void Frames(int nombre)
	{
		for (int i = 0; i < nombre; i++)
			Host.Frame();
	}

	//tenir la touche pendant ce nombre de frames
	protected static void Tenir(KeyCode touche, int nombre)
	{
		Host.Key(touche, true);
		Frames(nombre);
		Host.Key(touche, false);
	}

	//la scene comme l'exemple la charge, et sa premiere frame
	protected static void Scene(int index)
	{
		Host.LoadLevel(index);
		Host.Frame();
	}

	//des commandes tapées dans l'exemple
	protected static void Taper(params string[] commandes)
	{
		foreach (string commande in commandes)
			Program.Run(commande);
	}

	protected static bool Affiche(string texte)
	{
		return Host.controls.Any(controle => controle.Text == texte);
	}

	//un clic au milieu du premier controle de ce texte dans la derniere frame
	protected static void Clic(string texte)
	{
		// Controls are those of the last frame drawn: a rect at x 100, width 50 is clicked at 125.
		Rect r = Host.controls.First(controle => controle.Text == texte).Rect;
		Taper("click " + (r.x + r.width / 2) + " " + (r.y + r.height / 2));
	}
}
