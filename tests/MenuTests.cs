/*
 * Drives the main menu scene through the Moteur helpers: each test loads scene 0, clicks buttons
 * by their label and checks the labels shown afterwards. The tests that load or create worlds
 * first write their own worlds file and zone save, then read back the files the menu writes.
 */
using System.IO;
using UnityEngine;
using Xunit;

//le menu principal, la scene 0 posée par l'exemple
public class MenuTests : Moteur
{
	/// <summary>
	/// One entry per world, as "World 1(Zone 1/Zone 2;", meaning World 1 with two zones.
	/// </summary>
	private const string mondes = @"C:\Users\Public\worlds.txt";
	/// <summary>
	/// Holds the world and zone that are opened, such as "World 2-Zone 1".
	/// </summary>
	private const string zoneAUtiliser = @"C:\Users\Public\zonetouse.txt";

	[Fact]
	public void le_menu_montre_ses_trois_boutons()
	{
		Scene(0);
		Assert.True(Affiche("Enter New World"));
		Assert.True(Affiche("Load World"));
		Assert.True(Affiche("Exit 3D Editor"));
		Assert.False(Affiche("Load Zone"));
	}

	[Fact]
	public void un_nouveau_monde_s_ajoute_aux_mondes_et_ouvre_sa_zone()
	{
		// With World 1 already listed, the new world is numbered 2 and gets one zone.
		File.WriteAllText(mondes, "World 1(Zone 1/Zone 2;");
		Scene(0);
		Clic("Enter New World");
		Assert.Equal("World 1(Zone 1/Zone 2;World 2(Zone 1;", File.ReadAllText(mondes));
		Assert.Equal("World 2-Zone 1", File.ReadAllText(zoneAUtiliser));
		Assert.True(Affiche("Current Zone : World 2-Zone 1"));
		Assert.NotNull(GameObject.Find("Sol"));
	}

	[Fact]
	public void charger_la_zone_d_un_monde_avec_ses_objets()
	{
		File.WriteAllText(mondes, "World 1(Zone 1/Zone 2;World 2(Zone 1;");
		// Position (2, 0.5, 3) and scale (1, 2.5, 1), then shape, name, rotation and color.
		File.WriteAllText(@"C:\Users\Public\Sauvegarde-World 1-Zone 2.txt", "2/0.5/3/1/2.5/1/Cube/Cube 1/0/0/0/1/RGBA(1.000, 0.000, 0.000, 1.000);");
		Scene(0);
		Clic("Load World");
		Clic("retour Menu Principal");
		Assert.False(Affiche("Load Zone"));

		//le panneau, dessiné avant GUImenu, prend l'appui qui tombe aussi sur "Load World"
		Clic("Load World");
		Clic("Load Zone");
		Assert.True(Affiche("World 2"));
		Clic("World 1");
		Assert.True(Affiche("Zone 2"));
		Clic("Zone 2");

		Assert.True(Affiche("Current Zone : World 1-Zone 2"));
		Assert.Equal("World 1-Zone 2", File.ReadAllText(zoneAUtiliser));
		GameObject cube = GameObject.Find("Cube 1");
		Assert.Equal(3, cube.transform.position.z);
		Assert.Equal(2.5f, cube.transform.localScale.y);
		Assert.Equal(Color.red, cube.GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void sans_fichier_des_mondes_le_monde_1_et_sa_zone_1()
	{
		Scene(0);
		Clic("Load World");
		Clic("Load Zone");
		Clic("World 1");
		Clic("Zone 1");
		Assert.True(Affiche("Current Zone : World 1-Zone 1"));
		// Loading falls back to World 1 and Zone 1 without writing the worlds file.
		Assert.False(File.Exists(mondes));
	}

	[Fact]
	public void quitter_arrete_le_programme()
	{
		Scene(0);
		Assert.False(Host.quit);
		Clic("Exit 3D Editor");
		Assert.True(Host.quit);
	}
}
