using System.IO;
using UnityEngine;
using Xunit;

//l'éditeur, la scene 1 posée par l'exemple, avec des clics, du texte tapé et des objets pointés
public class EditeurTests : Moteur
{
	//le panneau d'un objet commence a y = 480 : les champs et boutons de sa position, rotation et dimensions
	private const string positionX = "50 552", plusX = "120 552", positionY = "50 577", rotationReset = "175 730";
	private const string dimensionX = "50 782", dimensionY = "50 807", rouge = "30 892", detruire = "110 1062";

	private static GameObject Objet(string nom)
	{
		return GameObject.Find(nom);
	}

	//l'éditeur, et ces objets créés depuis le panneau (tailles 3D tapées avant)
	private static void Editeur(string x, string y, string z, params string[] formes)
	{
		Scene(1);
		Clic("↓ CREATE AN OBJECT ↓");
		Taper("type 1760 170 " + x, "type 1820 170 " + y, "type 1880 170 " + z);
		foreach (string forme in formes)
			Clic(forme);
	}

	[Fact]
	public void le_hud_montre_la_zone_et_la_camera()
	{
		Scene(1);
		Assert.True(Affiche("Current Zone : World 1-Zone 1"));
		Assert.True(Affiche("Player Position : \n X :     0\n Y :     3\n Z :     -10"));
		Tenir(KeyCode.Z, 4);
		Assert.True(Affiche("Player Position : \n X :     0\n Y :     3\n Z :     -9"));
	}

	[Fact]
	public void creer_les_huit_formes_puis_tout_detruire()
	{
		Editeur("2", "3", "0.5", "Cube", "Sphere", "Cylindre", "Pyramid", "Cube");
		// The second pair of size fields, at y = 320, gives the size of the flat shapes.
		Taper("type 1790 320 4", "type 1850 320 5");
		foreach (string forme in new[] { "Rectancle", "Circle", "Line", "Trapeze" })
			Clic(forme);

		//devant la camera (0, 3, -10), a 4 + la taille en z
		Assert.Equal(new Vector3(0, 3, -5.5f), Objet("Cube 1").transform.position);
		foreach (string nom in new[] { "Cube 1", "Cube 2", "Sphere 1", "Cylindre 1", "Pyramide 1" })
		{
			Assert.Equal(new Vector3(2, 3, 0.5f), Objet(nom).transform.localScale);
			Assert.Equal(Color.white, Objet(nom).GetComponent<Renderer>().material.color);
		}
		Assert.Equal(new Vector3(4, 5, 0.001f), Objet("Rectangle 1").transform.localScale);
		Assert.Equal(new Vector3(4, 5, 0.001f), Objet("Circle 1").transform.localScale);
		Assert.Equal(new Vector3(4, 0.001f, 0.001f), Objet("Line 1").transform.localScale);
		Assert.Equal(new Vector3(4, 5, 0.001f), Objet("Trapeze 1").transform.localScale);
		// The primitive's own name is replaced: no object named Cube is left.
		Assert.Null(Objet("Cube"));

		//tout part, groupes compris, et les compteurs repartent de 1
		Host.Key(KeyCode.LeftControl, true);
		// The picked line is put in a group before destroy all, which must remove groups too.
		Taper("pick Line 1");
		Host.Key(KeyCode.LeftControl, false);
		Clic("↓ Groups ↓");
		Clic("Add/Replace a group");
		Clic("Save group");
		Clic("↓ CREATE AN OBJECT ↓");
		Clic("destroy all");
		foreach (string nom in new[] { "Cube 1", "Cube 2", "Sphere 1", "Cylindre 1", "Pyramide 1", "Rectangle 1", "Circle 1", "Line 1", "Trapeze 1", "nom du groupe" })
			Assert.Null(Objet(nom));
		Clic("Cube");
		Assert.NotNull(Objet("Cube 1"));

		//un champ de taille vidé garde la derniere taille, et le panneau reste entier
		Taper("type 1790 320 ");
		Assert.True(Affiche("destroy all"));
		Taper("type 1760 170 ");
		Assert.True(Affiche("destroy all"));
		Clic("Cube");
		// Emptying the 2D width, then the 3D x field, leaves the next cube at the 2, 3, 0.5 typed
		// before.
		Assert.Equal(new Vector3(2, 3, 0.5f), Objet("Cube 2").transform.localScale);
	}

	[Fact]
	public void editer_un_objet_depuis_son_panneau()
	{
		Editeur("1", "1", "1", "Cube", "Sphere");
		Taper("pick Cube 1");
		Assert.True(Affiche("Object Selected : Cube 1"));
		// Typed 5, then one plus click adds 0.125: 5.125.
		Taper("type " + positionX + " 5", "click " + plusX, "click " + rouge);
		Assert.Equal(5.125f, Objet("Cube 1").transform.position.x);
		Assert.Equal(Color.red, Objet("Cube 1").GetComponent<Renderer>().material.color);

		//un clic ailleurs ferme le panneau
		Taper("click 1000 900");
		Assert.False(Affiche("Object Selected : Cube 1"));

		Taper("pick Sphere 1", "click " + detruire);
		Assert.Null(Objet("Sphere 1"));
		Assert.Equal(5.125f, Objet("Cube 1").transform.position.x);
	}

	[Fact]
	public void les_bornes_de_la_position_et_des_dimensions()
	{
		Editeur("1", "2", "1", "Cube");
		Taper("pick Cube 1");
		//y garde l'objet entre 0 et 130, selon sa hauteur
		Taper("type " + positionY + " 129.5");
		// With a height of 2, y must keep y - 1 ≥ 0 and y + 1 ≤ 130: 129.5 and 0.8 are refused, 1
		// is taken.
		Assert.Equal(3, Objet("Cube 1").transform.position.y);
		Taper("type " + positionY + " 0.8");
		Assert.Equal(3, Objet("Cube 1").transform.position.y);
		Taper("type " + positionY + " 1");
		Assert.Equal(1, Objet("Cube 1").transform.position.y);

		//une dimension négative devient positive, un texte qui n'est pas un nombre garde l'ancienne
		Taper("type " + dimensionX + " -3", "type " + dimensionX + " trois");
		Assert.Equal(3, Objet("Cube 1").transform.localScale.x);
		//une hauteur qui passerait sous le sol : refusée
		Taper("type " + dimensionY + " 2.5");
		// At y = 1 a height of 2.5 would put the bottom at 1 - 1.25 = -0.25.
		Assert.Equal(2, Objet("Cube 1").transform.localScale.y);
		Clic("Reset");
		Assert.Equal(new Vector3(0, 1, 0), Objet("Cube 1").transform.position);
	}

	[Fact]
	public void la_rotation_tourne_jusqu_au_reset_et_l_appui_colore()
	{
		Editeur("1", "1", "1", "Cube");
		Taper("pick Cube 1");
		Clic("Rotate y");
		Frames(10);
		float angle = Objet("Cube 1").transform.eulerAngles.y;
		Frames(10);
		// Rotate y turns 0.3 degrees a frame: ten frames add 3.
		Assert.Equal(angle + 3, Objet("Cube 1").transform.eulerAngles.y, 3);
		Taper("click " + rotationReset);
		Frames(10);
		// After the reset, ten more frames leave y at 0, so the turning has stopped.
		Assert.Equal(0, Objet("Cube 1").transform.eulerAngles.y);

		//cyan pendant l'appui, magenta s'il était cyan, puis la couleur d'avant
		foreach (Color avant in new[] { Color.white, Color.cyan })
		{
			Objet("Cube 1").GetComponent<Renderer>().material.color = avant;
			Host.pointed = Objet("Cube 1");
			Host.Button(true);
			Host.Frame();
			Assert.Equal(avant == Color.cyan ? Color.magenta : Color.cyan, Objet("Cube 1").GetComponent<Renderer>().material.color);
			Host.Button(false);
			Host.Frame();
			Assert.Equal(avant, Objet("Cube 1").GetComponent<Renderer>().material.color);
		}
	}

	[Fact]
	public void un_groupe_se_fait_se_choisit_se_deplace_et_se_supprime()
	{
		Editeur("1", "1", "1", "Cube", "Sphere");
		Host.Key(KeyCode.LeftControl, true);
		Taper("pick Cube 1", "pick Sphere 1");
		Host.Key(KeyCode.LeftControl, false);
		Clic("↓ Groups ↓");
		Assert.True(Affiche("Object(s) Selected (2) :\nSphere 1\nCube 1\n"));
		Clic("Add/Replace a group");
		Taper("type 130 350 groupe");
		Clic("Save group");
		//le remplacer : l'ancien objet du groupe s'en va
		Clic("Save group");
		Assert.Equal("groupe", Objet("Cube 1").transform.parent.name);
		Clic("Deselect all");
		Assert.False(Affiche("Add/Replace a group"));

		Clic("Select a Group");
		Clic("groupe");
		Assert.True(Affiche("Group Selected : groupe"));
		Taper("hold " + plusX + " 8");
		// Holding plus for 8 frames adds 8 × 0.125 = 1 to each member.
		Assert.Equal(1, Objet("Cube 1").transform.position.x);
		Assert.Equal(1, Objet("Sphere 1").transform.position.x);

		Clic("↓ Groups ↓");
		Clic("Delete group");
		Assert.Null(Objet("groupe"));
		// Cube 1 is still in the scene, so it left the group before the group was destroyed;
		// Destroy would take children along.
		Assert.Null(Objet("Cube 1").transform.parent);
		Clic("Select a Group");
		Assert.True(Affiche("No group saved"));
	}

	[Fact]
	public void la_zone_change_la_taille_du_sol()
	{
		Scene(1);
		Clic("→\nZ\nO\nN\nE\n→");
		Taper("type 300 35 80", "click 345 35", "hold 370 60 3");
		// 80 typed, then one click at 345 35 takes the width down to 79.
		Assert.Equal(new Vector3(79, 1, 53), Objet("Sol").transform.localScale);
		//un champ vidé garde la taille, et le panneau reste entier
		Taper("type 300 35 ");
		Assert.True(Affiche(" Z"));
		Assert.Equal(79, Objet("Sol").transform.localScale.x);
	}

	[Fact]
	public void le_menu_echap_sauve_charge_et_cree_une_zone()
	{
		Editeur("2", "2", "2", "Cube", "Sphere", "Pyramid");
		Taper("pick Cube 1", "type " + positionX + " 4", "click " + rouge);
		Taper("pick Sphere 1", "click " + detruire);
		Tenir(KeyCode.Escape, 1);
		//sans monde choisi, pas de nouvelle zone
		StringWriter console = new StringWriter();
		System.Console.SetOut(console);
		Clic("Create a new Zone");
		// The console is captured only to check that no exception is written.
		Assert.DoesNotContain("Exception", console.ToString());
		Clic("Save Zone");
		string sauvegarde = File.ReadAllText(@"C:\Users\Public\Sauvegarde-World 1-Zone 1.txt");
		// A line is position, size, shape, name, four rotation values, then colour, ended by ';';
		// z = -10 + 4 + 2 = -4.
		Assert.StartsWith("4/3/-4/2/2/2/Cube/Cube 1/0/0/0/1/RGBA(1.000, 0.000, 0.000, 1.000);", sauvegarde);
		Assert.DoesNotContain("Sphere", sauvegarde);
		Clic("Reprendre");
		Assert.False(Affiche("Save Zone"));

		//la zone rechargée remplace les objets par ceux sauvés
		Taper("pick Cube 1", "type " + positionX + " 9", "type " + dimensionX + " 5", "click 1000 900");
		Tenir(KeyCode.Escape, 1);
		// The changes just made were not saved, so loading the zone must bring back x 4 and size
		// 2.
		Clic("Load Zone");
		Clic("World 1");
		Clic("Zone 1");
		Assert.Equal(new Vector3(4, 3, -4), Objet("Cube 1").transform.position);
		Assert.Equal(new Vector3(2, 2, 2), Objet("Cube 1").transform.localScale);
		Assert.Equal(Color.red, Objet("Cube 1").GetComponent<Renderer>().material.color);
		Assert.Equal(270, Objet("Pyramide 1").transform.eulerAngles.x, 3);

		//une nouvelle zone dans le monde choisi, vide
		Tenir(KeyCode.Escape, 1);
		Clic("Load Zone");
		Clic("World 1");
		Clic("Create a new Zone");
		// A world is written as its name, '(', its zones split by '/', then ';'.
		Assert.Equal("World 1(Zone 1/Zone 2;", File.ReadAllText(@"C:\Users\Public\worlds.txt"));
		Assert.True(Affiche("Current Zone : World 1-Zone 2"));
		Assert.Null(Objet("Cube 1"));

		Clic("Menu Principal");
		Assert.True(Affiche("Enter New World"));
	}
}
