// Les deux scenes que les scripts attendent, posées comme dans l'éditeur d'Unity : 0 le menu principal, 1 l'éditeur.
using System.Globalization;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		//Unity fait tourner les scripts dans la culture invariante : WriteTextFile relit ses nombres avec des points
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		//la taille d'ecran pour laquelle les rectangles fixes des scripts sont faits
		Host.SetScreen(1920, 1080);
		Host.Scene(0, Menu);
		Host.Scene(1, Editeur);
	}

	//le menu : ButtonOnClick d'abord (son panneau Load prend l'appui avant les boutons de GUImenu), puis le decor
	private static void Menu()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<ButtonOnClick>();
		menu.AddComponent<GUImenu>();

		GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cube.transform.position = new Vector3(-6, 3, 10);
		cube.AddComponent<Rotatator>();
		GameObject cylindre = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
		cylindre.transform.position = new Vector3(6, 3, 10);
		cylindre.AddComponent<Rotator_axe>();

		GameObject helico = GameObject.CreatePrimitive(PrimitiveType.Cube);
		helico.name = "Helico";
		helico.transform.position = new Vector3(0, 14, 20);
		helico.AddComponent<Helico>();
		GameObject helice = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
		helice.name = "Helice";
		helice.transform.parent = helico.transform;
		helice.transform.position = new Vector3(0, 15, 20);
		helice.AddComponent<Helice>();
	}

	//l'éditeur : le sol, le joueur, et la camera au dessus du sol, regardant le long de celui-ci
	private static void Editeur()
	{
		GameObject sol = GameObject.CreatePrimitive(PrimitiveType.Cube);
		sol.name = "Sol";
		sol.transform.position = new Vector3(0, -0.5f, 0);
		sol.transform.localScale = new Vector3(50, 1, 50);

		GameObject joueur = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		joueur.name = "Player";
		joueur.transform.position = new Vector3(0, 0.5f, 15);
		joueur.AddComponent<Rigidbody>();
		Deplacement_player deplacement = joueur.AddComponent<Deplacement_player>();
		deplacement.speed = 10;
		deplacement.tilt = 4;

		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 3, -10);
		camera.AddComponent<infobox>();
		camera.AddComponent<CameraMoves>();
	}
}
