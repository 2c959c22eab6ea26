/*
 * Attached to a scene object, this component shows an immediate-mode GUI panel at the bottom-left
 * of the screen when the object is clicked. The panel edits the object's position and, for
 * non-group objects, its rotation, scale and colour, and can destroy it. On each OnGUI pass while
 * the panel is shown, it reads the transform, syncs the text fields, and applies typed values or
 * +/- button steps back to the transform. Mouse press shows a contrasting highlight colour and
 * mouse release restores the saved colour. Ctrl-click hands the object to the infobox on "Camera"
 * as a selection instead of toggling the panel, and Update closes the panel when the user clicks
 * outside it.
 */
using UnityEngine;

public class click : MonoBehaviour
{
	/// <summary>
	/// True while the pointer is inside the panel's screen area (set in Update) or over the
	/// object's collider; Update reads it to decide whether a mouse press should close the panel.
	/// </summary>
	private bool over = false;
	public bool isGroup = false;
	/// <summary>
	/// Colour saved by setMaterial on mouse down and put back by OnMouseUp; its value also decides
	/// which highlight colour is shown.
	/// </summary>
	public Color colorI = new Color ();

	/// <summary>
	/// Text-field buffers kept between GUI passes; each is overwritten with the live transform
	/// value whenever it fails to parse or disagrees with it.
	/// </summary>
	private string t_x = string.Empty;
	private string t_y = string.Empty;
	private string t_z = string.Empty;
	private string t_r_x = string.Empty, t_r_y = string.Empty, t_r_z = string.Empty;
	private string t_d_x = string.Empty, t_d_y = string.Empty, t_d_z = string.Empty;

	private Rect m_Rect;
	public bool display = false;

	/// <summary>
	/// Scratch values shared by the position, rotation and scale sections, reused axis by axis:
	/// ancien holds the value read from the transform, nouveau the edited value.
	/// </summary>
	private float nouveau_x, nouveau_y, nouveau_z;
	private float ancien_x, ancien_y, ancien_z;
	/// <summary>
	/// Step per RepeatButton hit: 0.125 units for position and scale, 5 degrees for rotation.
	/// </summary>
	private float modUnit = 0.125F;
	private float rotUnit = 5F;
	/// <summary>
	/// Evaluated once when the component is created. It places the 600-pixel-tall panel flush with
	/// the bottom of the screen, e.g. a height of 1080 gives 480.
	/// </summary>
	private float toTop = Screen.height - 600;

	private Vector3 temp_x = new Vector3 (0, 0, 0);
	private Vector3 temp_y = new Vector3 (0, 0, 0);
	private Vector3 temp_z = new Vector3 (0, 0, 0);
	private Vector3 temp_r_x = new Vector3(0F, 0F, 0F);
	private Vector3 temp_r_y = new Vector3(0F, 0F, 0F);
	private Vector3 temp_r_z = new Vector3(0F, 0F, 0F);

	/// <summary>
	/// Solid 40x40 swatches built in Awake and drawn as the colour buttons.
	/// </summary>
	private Texture2D textureColorRed;
	private Texture2D textureColorGreen;
	private Texture2D textureColorBlue;
	private Texture2D textureColorYellow;
	private Texture2D textureColorMagenta;
	private Texture2D textureColorCyan;
	private Texture2D textureColorBlack;
	private Texture2D textureColorGray;
	private Texture2D textureColorWhite;

	void Awake()
	{
		// Swatches must exist before the first OnGUI pass, which draws them as button images.
		fillTexture();
	}

	void OnGUI()
	{
		if (display == true)
		{
			hud();
		}
	}

	private void hud()
	{
		// Panel background, 220 pixels wide, matching the 220-pixel hit test in Update.
		m_Rect.Set(0F, toTop, 220F, 600F);
		GUI.Box(m_Rect, string.Empty);

		m_Rect.Set(10, toTop, 400, 20);
		if (isGroup == true)
		{
			GUI.Label(m_Rect, "Group Selected : " + gameObject.name);
		}
		else
		{
			GUI.Label(m_Rect, "Object Selected : " + gameObject.name);
		}
		
		m_Rect.Set(10, toTop + 25, 400, 20);
		GUI.Label(m_Rect, "--------------------------------------------------");
		
		m_Rect.Set(10, toTop + 37.5F, 400, 20);
		GUI.Label(m_Rect, "Position de l'objet");
		
		ancien_x = transform.position.x;
		// Refreshes the buffer from the live position before drawing. A valid typed value is
		// applied in the same pass, so it already matches here: typing "25" over a position of 2
		// moves x to 25, and the text stays "25" on the next pass.
		if (!float.TryParse(t_x, out nouveau_x) || nouveau_x != ancien_x) t_x = ancien_x.ToString();
		m_Rect.Set(10, toTop + 62.5F, 20, 20);
		GUI.Label(m_Rect, " X");
		m_Rect.Set(30, toTop + 62.5F, 50, 20);
		t_x = GUI.TextField(m_Rect, t_x);
		// Unparsable input such as "" or "-" falls back to the current value, so nothing moves;
		// the next pass replaces the text with the position.
		if (!float.TryParse(t_x, out nouveau_x)) nouveau_x = ancien_x;
		
		m_Rect.Set(85, toTop + 62.5F, 20, 20);
		// RepeatButton keeps reporting true while held, so x moves by 0.125 on each report.
		if (GUI.RepeatButton(m_Rect, "-"))
		{
			nouveau_x -= modUnit;
		}
		
		m_Rect.Set(110, toTop + 62.5F, 20, 20);
		if (GUI.RepeatButton(m_Rect, "+"))
		{
			nouveau_x += modUnit;
		}
		// Writes only on a change, rebuilding the vector from the current y and z so those axes
		// are kept.
		if (ancien_x != nouveau_x)
		{
			ancien_x = nouveau_x;
			temp_x.Set(ancien_x, transform.position.y, transform.position.z);
			transform.position = temp_x;
		}
		
		ancien_y = transform.position.y;
		if (!float.TryParse(t_y, out nouveau_y) || nouveau_y != ancien_y) t_y = ancien_y.ToString();
		m_Rect.Set(10, toTop + 87.5F, 20, 20);
		GUI.Label(m_Rect, " Y");
		m_Rect.Set(30, toTop + 87.5F, 50, 20);
		t_y = GUI.TextField(m_Rect, t_y);
		if (!float.TryParse(t_y, out nouveau_y)) nouveau_y = ancien_y;
		
		m_Rect.Set(85, toTop + 87.5F, 20, 20);
		if (GUI.RepeatButton(m_Rect, "-"))
		{
			nouveau_y -= modUnit;
		}
		
		m_Rect.Set(110, toTop + 87.5F, 20, 20);
		if (GUI.RepeatButton(m_Rect, "+"))
		{
			nouveau_y += modUnit;
		}
		if (ancien_y != nouveau_y)
		{
			ancien_y = nouveau_y;
			temp_y.Set(transform.position.x, ancien_y, transform.position.z);
			// Accepts the move only if the object stays between heights 0 and 130, allowing 0.125
			// of slack. For a y scale of 1 the half-height less slack is 0.375, so y must satisfy
			// 0.375 < y < 129.625. A rejected move leaves the position unchanged.
			if ((((ancien_y- ((transform.localScale.y / 2) - modUnit)) > 0)) && (((ancien_y+ ((transform.localScale.y / 2) - modUnit)) < 130)))
			{
				transform.position = temp_y;
			}
		}
		
		ancien_z = transform.position.z;
		if (!float.TryParse(t_z, out nouveau_z) || nouveau_z != ancien_z) t_z = ancien_z.ToString();
		m_Rect.Set(10, toTop + 112.5F, 20, 20);
		GUI.Label(m_Rect, " Z");
		m_Rect.Set(30, toTop + 112.5F, 50, 20);
		t_z = GUI.TextField(m_Rect, t_z);
		if (!float.TryParse(t_z, out nouveau_z)) nouveau_z = ancien_z;
		
		m_Rect.Set(85, toTop + 112.5F, 20, 20);
		if (GUI.RepeatButton(m_Rect, "-"))
		{
			nouveau_z -= modUnit;
		}
				
		m_Rect.Set(110, toTop + 112.5F, 20, 20);
		if (GUI.RepeatButton(m_Rect, "+"))
		{
			nouveau_z += modUnit;
		}
		
		if (ancien_z != nouveau_z)
		{
			ancien_z = nouveau_z;
			temp_z.Set(transform.position.x, transform.position.y, ancien_z);
			transform.position = temp_z;
		}

		m_Rect.Set(150, toTop + 87.5F, 50, 20);
		if (GUI.Button(m_Rect, "Reset"))
		{
			// Returns the object to the origin with its centre at half its height, so its base
			// rests at y = 0.
			transform.position = new Vector3(0F, transform.localScale.y / 2, 0F);
		}

		// Rotation, scale, colour and destroy controls appear only for single objects, not groups.
		if (isGroup == false)
		{
			m_Rect.Set(10, toTop + 127.5F, 400, 20);
			GUI.Label(m_Rect, "--------------------------------------------------");
			
			m_Rect.Set(10, toTop + 140F, 400, 20);
			GUI.Label(m_Rect, "Rotation de l'objet");

			ancien_x = transform.eulerAngles.x;
			// Mathf.Approximately is used here because eulerAngles is derived from the stored
			// rotation and may not read back exactly. Read-back angles also fall in 0 to 360, so
			// typing -5 is applied and then shown as 355 on the next pass.
			if (!float.TryParse(t_r_x, out nouveau_x) || !Mathf.Approximately(nouveau_x, ancien_x)) t_r_x = ancien_x.ToString();
			m_Rect.Set(10, toTop + 165F, 20, 20);
			GUI.Label(m_Rect, " X");
			m_Rect.Set(30, toTop + 165F, 50, 20);
			t_r_x = GUI.TextField(m_Rect, t_r_x);
			if (!float.TryParse(t_r_x, out nouveau_x)) nouveau_x = ancien_x;
			
			m_Rect.Set(85, toTop + 165F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "-"))
			{
				nouveau_x -= rotUnit;
			}
			
			m_Rect.Set(110, toTop + 165F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "+"))
			{
				nouveau_x += rotUnit;
			}

			if (!Mathf.Approximately(ancien_x, nouveau_x))
			{
				ancien_x = nouveau_x;
				temp_r_x.Set(ancien_x, transform.eulerAngles.y, transform.eulerAngles.z);
				transform.eulerAngles = temp_r_x;
			}
			
			ancien_y = transform.eulerAngles.y;
			if (!float.TryParse(t_r_y, out nouveau_y) || !Mathf.Approximately(nouveau_y, ancien_y)) t_r_y = ancien_y.ToString();
			m_Rect.Set(10, toTop + 190F, 20, 20);
			GUI.Label(m_Rect, " Y");
			m_Rect.Set(30, toTop + 190F, 50, 20);
			t_r_y = GUI.TextField(m_Rect, t_r_y);
			if (!float.TryParse(t_r_y, out nouveau_y)) nouveau_y = ancien_y;
			
			m_Rect.Set(85, toTop + 190F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "-"))
			{
				nouveau_y -= rotUnit;
			}
			
			m_Rect.Set(110, toTop + 190F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "+"))
			{
				nouveau_y += rotUnit;
			}

			if (!Mathf.Approximately(ancien_y, nouveau_y))
			{
				ancien_y = nouveau_y;
				temp_r_y.Set(transform.eulerAngles.x, ancien_y, transform.eulerAngles.z);
				transform.eulerAngles = temp_r_y;
			}
			
			ancien_z = transform.eulerAngles.z;
			if (!float.TryParse(t_r_z, out nouveau_z) || !Mathf.Approximately(nouveau_z, ancien_z)) t_r_z = ancien_z.ToString();
			m_Rect.Set(10, toTop + 215F, 20, 20);
			GUI.Label(m_Rect, " Z");
			m_Rect.Set(30, toTop + 215F, 50, 20);
			t_r_z = GUI.TextField(m_Rect, t_r_z);
			if (!float.TryParse(t_r_z, out nouveau_z)) nouveau_z = ancien_z;
			
			m_Rect.Set(85, toTop + 215F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "-"))
			{
				nouveau_z -= rotUnit;
			}
			
			m_Rect.Set(110, toTop + 215F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "+"))
			{
				nouveau_z += rotUnit;
			}
			
			if (!Mathf.Approximately(ancien_z, nouveau_z))
			{
				ancien_z = nouveau_z;
				temp_r_z.Set(transform.eulerAngles.x, transform.eulerAngles.y, ancien_z);
				transform.eulerAngles = temp_r_z;
			}

			m_Rect.Set(140, toTop + 165F, 70, 20);
			if (GUI.Button(m_Rect, "Rotate x"))
			{
				// Adds a rotation component on first use and then calls setRot with 15 on the
				// chosen axis. The other two arguments are taken from transform.rotation's x, y
				// and z components.
				if (GetComponent<rotation>() != null)
				{
					GetComponent<rotation> ().setRot(15,transform.rotation.y, transform.rotation.z);
				}
				else
				{
					gameObject.AddComponent<rotation>();
					GetComponent<rotation> ().setRot(15,transform.rotation.y, transform.rotation.z);
				}
			}

			m_Rect.Set(140, toTop + 190F, 70, 20);
			if (GUI.Button(m_Rect, "Rotate y"))
			{
				if (GetComponent<rotation>() != null)
				{
					GetComponent<rotation> ().setRot(transform.rotation.x,15, transform.rotation.z);
				}
				else
				{
					gameObject.AddComponent<rotation>();
					GetComponent<rotation> ().setRot(transform.rotation.x,15, transform.rotation.z);
				}
			}

			m_Rect.Set(140, toTop + 215F, 70, 20);
			if (GUI.Button(m_Rect, "Rotate z"))
			{
				if (GetComponent<rotation>() != null)
				{
					GetComponent<rotation> ().setRot(transform.rotation.x,transform.rotation.y, 15);
				}
				else
				{
					gameObject.AddComponent<rotation>();
					GetComponent<rotation> ().setRot(transform.rotation.x,transform.rotation.y, 15);
				}
			}

			m_Rect.Set(150, toTop + 240F, 50, 20);
			if (GUI.Button(m_Rect, "Reset"))
			{
				// Clears the orientation and, if a rotation component exists, calls its resetRot
				// as well.
				transform.rotation = Quaternion.identity;
				if (GetComponent<rotation>() != null)
				{
					GetComponent<rotation> ().resetRot();
				}
			}

			m_Rect.Set(10, toTop + 255F, 400, 20);
			GUI.Label(m_Rect, "--------------------------------------------------");
					
			m_Rect.Set(10, toTop + 267.5F, 400, 20);
			GUI.Label(m_Rect, "Dimensions de l'objet");

			ancien_x = transform.localScale.x;
			if (!float.TryParse(t_d_x, out nouveau_x) || nouveau_x != ancien_x) t_d_x = ancien_x.ToString();
			m_Rect.Set(10, toTop + 292.5F, 20, 20);
			GUI.Label(m_Rect, " X");
			m_Rect.Set(30, toTop + 292.5F, 50, 20);
			t_d_x = GUI.TextField(m_Rect, t_d_x);
			if (!float.TryParse(t_d_x, out nouveau_x)) nouveau_x = ancien_x;
			// A negative typed scale is mirrored to positive, e.g. "-2" becomes 2.
			if (nouveau_x < 0)
			{
				nouveau_x = System.Math.Abs(nouveau_x);
			}
				
			m_Rect.Set(85, toTop + 292.5F, 20, 20);
			// Minus works only from 0.25 upward, so one 0.125 step leaves at least 0.125; plus
			// requires the scale to be above 0.01.
			if (GUI.RepeatButton(m_Rect, "-") && ancien_x >= 0.25F)
			{
				nouveau_x -= modUnit;
			}
				
			m_Rect.Set(110, toTop + 292.5F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "+") && ancien_x > 0.01F)
			{
				nouveau_x += modUnit;
			}
			if (ancien_x != nouveau_x)
			{
				Vector3 dimensions = transform.localScale;
				dimensions.x = nouveau_x;
				transform.localScale = dimensions;
			}
			
			ancien_y = transform.localScale.y;
			if (!float.TryParse(t_d_y, out nouveau_y) || nouveau_y != ancien_y) t_d_y = ancien_y.ToString();
			m_Rect.Set(10, toTop + 317.5F, 20, 20);
			GUI.Label(m_Rect, " Y");
			m_Rect.Set(30, toTop + 317.5F, 50, 20);
			t_d_y = GUI.TextField(m_Rect, t_d_y);
			if (!float.TryParse(t_d_y, out nouveau_y)) nouveau_y = ancien_y;
			if (nouveau_y < 0)
			{
				nouveau_y = System.Math.Abs(nouveau_y);
			}

			m_Rect.Set(85, toTop + 317.5F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "-") && ancien_y >= 0.25F)
			{
				nouveau_y -= modUnit;
			}
			
			m_Rect.Set(110, toTop + 317.5F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "+") && ancien_y > 0.01F)
			{
				nouveau_y += modUnit;
			}
			if (ancien_y != nouveau_y)
			{
				Vector3 dimensions = transform.localScale;
				dimensions.y = nouveau_y;

				// Applies the new height only if the base stays at or above 0 and the top, less
				// 0.125, is at most 130. For example, at y = 0.5 a scale of 1.125 gives a base of
				// 0.5 - 0.5625 < 0 and is rejected.
				if (transform.position.y - (nouveau_y / 2) >= 0)
				{
					if ((transform.position.y - modUnit + (nouveau_y / 2)) <= 130)
					{
						transform.localScale = dimensions;
					}
				}
			}
			
			ancien_z = transform.localScale.z;
			if (!float.TryParse(t_d_z, out nouveau_z) || nouveau_z != ancien_z) t_d_z = ancien_z.ToString();
			m_Rect.Set(10, toTop + 342.5F, 20, 20);
			GUI.Label(m_Rect, " Z");
			m_Rect.Set(30, toTop + 342.5F, 50, 20);
			t_d_z = GUI.TextField(m_Rect, t_d_z);
			if (!float.TryParse(t_d_z, out nouveau_z)) nouveau_z = ancien_z;
			if (nouveau_z < 0)
			{
				nouveau_z = System.Math.Abs(nouveau_z);
			}
							
			m_Rect.Set(85, toTop + 342.5F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "-") && ancien_z >= 0.25F)
			{
				nouveau_z -= modUnit;
			}
							
			m_Rect.Set(110, toTop + 342.5F, 20, 20);
			if (GUI.RepeatButton(m_Rect, "+") && ancien_z > 0.01F)
			{
				nouveau_z += modUnit;
			}

			if (ancien_z != nouveau_z)
			{
				Vector3 dimensions = transform.localScale;
				dimensions.z = nouveau_z;
				transform.localScale = dimensions;
			}

			m_Rect.Set(150, toTop + 317.5F, 50, 20);
			if (GUI.Button(m_Rect, "Reset"))
			{
				// Restores unit scale on all three axes.
				transform.localScale = new Vector3(1F, 1F, 1F);
			}

			m_Rect.Set(10,  toTop + 357.5F, 400, 20);
			GUI.Label(m_Rect, "--------------------------------------------------");
			
			m_Rect.Set(10, toTop + 370F, 200, 20);
			GUI.Label(m_Rect, "Couleur de l'objet");

			m_Rect.Set(10, toTop + 392.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorRed))
			{
				setColor(Color.red);
			}

			m_Rect.Set(55, toTop + 392.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorGreen))
			{
				setColor(Color.green);
			}

			m_Rect.Set(100, toTop + 392.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorBlue))
			{
				setColor(Color.blue);
			}
			m_Rect.Set(10,  toTop + 437.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorMagenta))
			{
				setColor(Color.magenta);
			}

			m_Rect.Set(55, toTop + 437.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorYellow))
			{
				setColor(Color.yellow);
			}
			
			m_Rect.Set(100, toTop + 437.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorCyan))
			{
				setColor(Color.cyan);
			}
			
			// Sized from the texture itself, which is 40x40 like the other swatches.
			m_Rect.Set(10,  toTop + 482.5F, textureColorBlack.width, textureColorBlack.height);
			if (GUI.Button(m_Rect, textureColorBlack))
			{
				setColor(Color.black);
			}
			
			m_Rect.Set(55, toTop + 482.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorGray))
			{
				setColor(Color.gray);
			}
			
			m_Rect.Set(100, toTop + 482.5F, 40, 40);
			if (GUI.Button(m_Rect, textureColorWhite))
			{
				setColor(Color.white);
			}

			m_Rect.Set(20, toTop + 572.5F, 180, 20);
			if (GUI.Button(m_Rect, "Destroy"))
			{
				// Destruction is delegated to the infobox component on the object named "Camera",
				// identified by this object's name.
				GameObject camera = GameObject.Find("Camera");
				camera.GetComponent<infobox>().destroyObject(name);
			}
		}

	}

	private void fillTexture()
	{
		textureColorRed = new Texture2D(40, 40);
		// Fills every pixel, then Apply uploads the changes so the swatch actually shows the
		// colour.
		for (int y = 0; y < textureColorRed.width; y++)
		{
			for (int x = 0; x < textureColorRed.height; x++)
			{
				textureColorRed.SetPixel(x, y, Color.red);
			}
		}
		textureColorRed.Apply();

		textureColorGreen = new Texture2D(40, 40);
		for (int y = 0; y < textureColorGreen.width; y++)
		{
			for (int x = 0; x < textureColorGreen.height; x++)
			{
				textureColorGreen.SetPixel(x, y, Color.green);
			}
		}
		textureColorGreen.Apply();

		textureColorBlue = new Texture2D(40, 40);
		for (int y = 0; y < textureColorBlue.width; y++)
		{
			for (int x = 0; x < textureColorBlue.height; x++)
			{
				textureColorBlue.SetPixel(x, y, Color.blue);
			}
		}
		textureColorBlue.Apply();

		textureColorYellow = new Texture2D(40, 40);
		for (int y = 0; y < textureColorYellow.width; y++)
		{
			for (int x = 0; x < textureColorYellow.height; x++)
			{
				textureColorYellow.SetPixel(x, y, Color.yellow);
			}
		}
		textureColorYellow.Apply();

		textureColorMagenta = new Texture2D(40, 40);
		for (int y = 0; y < textureColorMagenta.width; y++)
		{
			for (int x = 0; x < textureColorMagenta.height; x++)
			{
				textureColorMagenta.SetPixel(x, y, Color.magenta);
			}
		}
		textureColorMagenta.Apply();

		textureColorCyan = new Texture2D(40, 40);
		for (int y = 0; y < textureColorCyan.width; y++)
		{
			for (int x = 0; x < textureColorCyan.height; x++)
			{
				textureColorCyan.SetPixel(x, y, Color.cyan);
			}
		}
		textureColorCyan.Apply();

		textureColorBlack = new Texture2D(40, 40);
		for (int y = 0; y < textureColorBlack.width; y++)
		{
			for (int x = 0; x < textureColorBlack.height; x++)
			{
				textureColorBlack.SetPixel(x, y, Color.black);
			}
		}
		textureColorBlack.Apply();

		textureColorGray = new Texture2D(40, 40);
		for (int y = 0; y < textureColorGray.width; y++)
		{
			for (int x = 0; x < textureColorGray.height; x++)
			{
				textureColorGray.SetPixel(x, y, Color.gray);
			}
		}
		textureColorGray.Apply();

		textureColorWhite = new Texture2D(40, 40);
		for (int y = 0; y < textureColorWhite.width; y++)
		{
			for (int x = 0; x < textureColorWhite.height; x++)
			{
				textureColorWhite.SetPixel(x, y, Color.white);
			}
		}
		textureColorWhite.Apply();
	}

	private void setColor(Color color)
	{
		// Builds a fresh Standard-shader material and destroys the renderer's current material
		// instance before assigning the new one, so repeated colour changes do not pile up
		// materials.
		Material newMat = new Material(Shader.Find("Standard"));
		newMat.color = color;
		Destroy(GetComponent<Renderer>().material);
		GetComponent<Renderer>().material = newMat;
	}

	void OnMouseDown()
	{
		// Only single objects are highlighted. The current colour is saved first, and the
		// highlight is magenta if the saved colour is cyan, otherwise cyan, so it always differs
		// from the saved colour.
		if (isGroup == false)
		{
			setMaterial();
			if (colorI == Color.cyan)
			{
				setColor(Color.magenta);
			}
			else
			{
				setColor(Color.cyan);
			}
		}
		GameObject camera = GameObject.Find ("Camera");
		// Ctrl-click adds the object to the infobox selection and calls hideAllPanels(true),
		// leaving display as it is. A plain click toggles this panel and calls
		// hideAllPanels(false).
		if (Input.GetKey (KeyCode.LeftControl))
		{
			camera.GetComponent<infobox>().addToSelected(name);
			camera.GetComponent<infobox>().hideAllPanels (true);
		}
		else
		{
			display = !display;
			camera.GetComponent<infobox>().hideAllPanels (false);
		}
	}

	void OnMouseUp()
	{
		// Puts back the colour saved on mouse down, replacing the highlight material the same way
		// setColor does.
		Material newMat = new Material(Shader.Find("Standard"));
		newMat.color = getColor ();
		Destroy(GetComponent<Renderer>().material);
		GetComponent<Renderer>().material = newMat;
	}

	void setMaterial()
	{
		colorI = GetComponent<Renderer>().material.color;
	}

	Color getColor()
	{
		return colorI;
	}

	void Update()
	{
		// Closes the panel on a left click while the pointer is outside the panel. The value of
		// over used here comes from the previous frame's hit test or from OnMouseOver, because it
		// is recomputed only below.
		if (Input.GetMouseButtonDown(0) == true && over == false)
		{
			display = false;
		}
		// mousePosition counts y from the bottom, so this tests the bottom-left 220-by-600 region
		// the panel occupies. With toTop at 480 and a height of 1080, the limit is 600.
		if (Input.mousePosition.x < 220 && Input.mousePosition.y < (Screen.height - toTop))
		{
			over = true;
		}
		else
		{
			over = false;
		}
	}

	/// <summary>
	/// Hovering the object's collider also counts as over; Update's next hit test may clear it
	/// again.
	/// </summary>
	void OnMouseOver()
	{
		over = true;
	}

	void OnMouseExit() 
	{
		over = false;
	}
}
