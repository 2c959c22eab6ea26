using System;
using System.IO;
using UnityEngine;
using Xunit;

//un seul moteur : les tests passent l'un apres l'autre
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//chaque test part d'une scene vide, dans un dossier temporaire ou les scripts ecrivent leurs fichiers
public abstract class Moteur : IDisposable
{
	private readonly string dossier = Directory.CreateTempSubdirectory("3d-editor").FullName;
	private readonly string avant = Directory.GetCurrentDirectory();
	private readonly TextWriter console = Console.Out;

	protected Moteur()
	{
		Directory.SetCurrentDirectory(dossier);
		Host.SetScreen(1920, 1080);
		Host.Scene(-1, () => { });
		Host.LoadLevel(-1);
	}

	public void Dispose()
	{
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
}
