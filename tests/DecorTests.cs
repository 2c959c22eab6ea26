/*
 * Each test builds objects by hand, the way the scene builders do, then advances frames through
 * the inherited helpers `Tenir` and `Frames`. It checks positions, angles, velocities and console
 * text against numbers fixed in advance. The engine stubs make these values exact: 0.02 s per
 * frame, and angles wrapped into 0–360.
 */
using System.IO;
using UnityEngine;
using Xunit;

//les scripts posés sur un objet, comme dans une scene
public class DecorTests : Moteur
{
	[Fact]
	public void la_camera_vole_avec_les_touches()
	{
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 3, -10);
		camera.AddComponent<CameraMoves>();

		Tenir(KeyCode.Z, 4);
		Assert.Equal(-9, camera.transform.position.z, 3);
		Tenir(KeyCode.S, 2);
		// Two S holds take z from -9 to -9.5, the same 0.25 step backwards.
		Assert.Equal(-9.5f, camera.transform.position.z, 3);
		Host.Key(KeyCode.LeftShift, true);
		Tenir(KeyCode.Q, 1);
		Host.Key(KeyCode.LeftShift, false);
		Tenir(KeyCode.D, 2);
		Assert.Equal(-2.5f, camera.transform.position.x, 3);

		//on ne monte plus a partir de 130, on ne descend plus sous 1
		camera.transform.position = new Vector3(0, 129.9f, 0);
		Tenir(KeyCode.Space, 3);
		// Starting at 129.9, the first step of 0.25 reaches 130.15. The two holds after it add
		// nothing, because climbing stops at 130.
		Assert.Equal(130.15f, camera.transform.position.y, 3);
		camera.transform.position = new Vector3(0, 1.1f, 0);
		Tenir(KeyCode.LeftAlt, 3);
		// Descending mirrors climbing: 1.1 - 0.25 = 0.85, then it stops below 1.
		Assert.Equal(0.85f, camera.transform.position.y, 3);

		//tourner a droite, puis avancer dans la nouvelle direction
		Tenir(KeyCode.E, 10);
		Assert.Equal(10.2f, camera.transform.eulerAngles.y, 2);
		Tenir(KeyCode.Z, 1);
		// Forward now points 10.2 degrees to the right, so one step of 0.25 moves x by 0.25 ·
		// sin(10.2°).
		Assert.Equal(0.25f * System.MathF.Sin(10.2f * System.MathF.PI / 180), camera.transform.position.x, 3);
		Tenir(KeyCode.UpArrow, 10);
		// The pitch has gone negative and `eulerAngles` wraps it into 0–360, so about -10 reads as
		// 349–351.
		Assert.InRange(camera.transform.eulerAngles.x, 349, 351);
		Tenir(KeyCode.RightShift, 1);
		// RightShift zeroes the pitch but keeps the yaw.
		Assert.Equal(0, camera.transform.eulerAngles.x, 3);
		Assert.Equal(10.2f, camera.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void le_decor_tourne_et_l_helico_s_envole()
	{
		GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cube.AddComponent<Rotatator>();
		GameObject cylindre = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
		cylindre.AddComponent<Rotator_axe>();
		GameObject helico = new GameObject("Helico");
		helico.transform.position = new Vector3(0, 14, 20);
		helico.AddComponent<Helico>();
		GameObject helice = new GameObject("Helice");
		helice.transform.parent = helico.transform;
		helice.transform.position = new Vector3(0, 15, 20);
		helice.AddComponent<Helice>();

		Frames(1);
		Assert.Equal(0.3f, cube.transform.eulerAngles.x, 3);
		Assert.Equal(0.6f, cube.transform.eulerAngles.y, 3);
		Assert.Equal(0.9f, cube.transform.eulerAngles.z, 3);
		Assert.Equal(0.8f, cylindre.transform.eulerAngles.x, 3);
		Assert.Equal(0.9f, cylindre.transform.eulerAngles.z, 3);
		//l'helice tourne de plus en plus vite : 0.02 puis 0.04 degré
		Assert.Equal(0.02f, helice.transform.eulerAngles.z, 4);
		Frames(1);
		// The second frame adds 0.04 to the first 0.02, giving 0.06 in total.
		Assert.Equal(0.06f, helice.transform.eulerAngles.z, 4);

		//l'helico attend, monte, puis s'en va vers -X, l'helice avec lui
		Frames(300);
		// After 301 frames the height is still exactly 14.
		Assert.Equal(14, helico.transform.position.y);
		Frames(150);
		Assert.InRange(helico.transform.position.y, 14.1f, 24);
		Assert.Equal(0, helico.transform.position.x);
		Frames(150);
		Assert.True(helico.transform.position.x < -1);
		// The blade was placed one unit above the helicopter as its child, and `Transform` keeps
		// that offset while the parent moves.
		Assert.Equal(helico.transform.position.y + 1, helice.transform.position.y, 3);
		Assert.Equal(helico.transform.position.x, helice.transform.position.x, 3);
	}

	[Fact]
	public void le_joueur_ecrit_ses_touches_et_suit_les_axes()
	{
		GameObject joueur = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		joueur.AddComponent<Rigidbody>();
		Deplacement_player deplacement = joueur.AddComponent<Deplacement_player>();
		deplacement.speed = 10;
		deplacement.tilt = 4;
		StringWriter console = new StringWriter();
		// `Debug.Log` writes to `Console`, so its lines are captured here.
		System.Console.SetOut(console);

		foreach (KeyCode touche in new[] { KeyCode.Z, KeyCode.S, KeyCode.Q, KeyCode.Space, KeyCode.LeftAlt })
			Tenir(touche, 1);
		Assert.Equal(new[] { "J'avance ma gueule!!", "Je recule ma gueule!!", "Jvais à gauche (gauchiste de mes couilles !",
		                     "Oui aloooors heu.. Jvais vers le ciel tout ça!", "Bande de batards désactivez la gravité !!!" },
		             console.ToString().Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries));
		//S fait aussi reculer (axe vertical a -1)
		Assert.Equal(-0.2f, joueur.transform.position.z, 4);
		Assert.Equal(0, joueur.transform.position.x);

		//D : axe horizontal a 1, vitesse 10 en x, penché de -40 degrés
		Tenir(KeyCode.D, 1);
		Assert.Contains("Facho !!!!", console.ToString());
		Assert.Equal(10, joueur.GetComponent<Rigidbody>().velocity.x);
		Assert.Equal(0.2f, joueur.transform.position.x, 4);
		// A tilt of -40 wraps to 320: (-40 % 360 + 360) % 360.
		Assert.Equal(320, joueur.transform.eulerAngles.z, 2);
		Tenir(KeyCode.UpArrow, 2);
		// UpArrow gives Vertical +1, so two frames of +0.2 take z from -0.2 to 0.2.
		Assert.Equal(0.2f, joueur.transform.position.z, 4);
		Assert.Equal(0, joueur.transform.eulerAngles.z, 3);
		Tenir(KeyCode.LeftArrow, 1);
		Assert.Equal(-10, joueur.GetComponent<Rigidbody>().velocity.x);
		// LeftArrow gives Horizontal -1, so one frame at -10 brings x back from 0.2 to 0.
		Assert.Equal(0, joueur.transform.position.x, 4);
	}
}
