/*
 * Draws the editor's on-screen overlay and keeps the editing state behind it: the current zone
 * name, the created objects, named groups of objects and the current selection. OnGUI redraws
 * every panel on each GUI event from boolean flags. Buttons only flip those flags or call the
 * create, destroy and zone helpers, and text fields are parsed back into floats on every pass.
 * Zone data goes through WriteTextFile: Awake calls loadZones first, then loadZoneToUse picks the
 * zone to open. addToSelected, destroyObject, destroyAll and hideAllPanels are public; destroyAll
 * is also reached from the create panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class infobox : MonoBehaviour {
	/// <summary>
	/// Scratch rectangle that OnGUI reuses for every control; each control calls Set on it just
	/// before drawing.
	/// </summary>
	private Rect m_Rect;

	/// <summary>
	/// Visibility flags for the panels and sub-lists; OnGUI reads them on every pass to decide what
	/// to draw.
	/// </summary>
	private bool displayZone = false;
	private bool displayCreate = false;
	private bool displayGroups = false;
	private bool displayAddGroup = false;
	private bool displayLists = false;
	private bool menu = false;
	private bool worldPanel = false;
	private bool zonePanel = false;
	/// <summary>
	/// Name of the zone being edited, in the form "World-Zone" (for example "World 1-Zone 3"); it
	/// is shown in the header and used to save and load.
	/// </summary>
	private string nomZone = "zone1";
	
	public GameObject theCube;
	public GameObject theSphere;
	public GameObject theCylindre;
	
	/// <summary>
	/// Per-shape counters that make each created name unique within its type ("Cube 1", "Cube 2");
	/// destroyAll resets them to zero.
	/// </summary>
	private int compteurCube = 0;
	private int compteurSphere = 0;
	private int compteurCylindre = 0;
	private int compteurPyramid = 0;
	private int compteurRectangle = 0;
	private int compteurCircle = 0;
	private int compteurLine = 0;
	private int compteurTrapeze = 0;
	
	//GUI
	private float nouveau_3D_x;
	/// <summary>
	/// Sizes parsed from the 3D and 2D size fields; the ancien_ copies keep the last value that
	/// parsed so that bad input falls back to it.
	/// </summary>
	private float nouveau_3D_y;
	private float nouveau_3D_z;
	private float nouveau_2D_x;
	private float nouveau_2D_y;
	private float ancien_3D_x;
	private float ancien_3D_y;
	private float ancien_3D_z;
	private float ancien_2D_x;
	private float ancien_2D_y;
	/// <summary>
	/// Text buffers for the size fields; starting at "1" makes the first parse give a size of 1 on
	/// each axis.
	/// </summary>
	private string default_3D_x = "1";
	private string default_3D_y = "1";
	private string default_3D_z = "1";
	private string default_2D_x = "1";
	private string default_2D_y = "1";
	
	/// <summary>
	/// Working values for the X and Z scale of the "Sol" object, edited in the zone panel.
	/// </summary>
	private float nouveau_x;
	private float nouveau_y;
	private float nouveau_z;
	private float ancien_x;
	private float ancien_y;
	private float ancien_z;
	/// <summary>
	/// Text buffers for the two scale fields; OnGUI rewrites them from the live scale whenever they
	/// stop matching it.
	/// </summary>
	private string t_x = string.Empty;
	private string t_z = string.Empty;
	private Vector3 temp_x = new Vector3(0, 0, 0);
	private Vector3 temp_z = new Vector3(0, 0, 0);
	/// <summary>
	/// Step added or removed per GUI pass while a "+" or "-" scale button is held.
	/// </summary>
	private float modUnit = 1;
	/// <summary>
	/// Records of every created shape; destroyAll finds their scene objects by name through
	/// getName.
	/// </summary>
	public List<unObjet> objectsList = new List<unObjet>();
	/// <summary>
	/// Each entry pairs a world name with the names of its zones, for example ("World 1", ["Zone
	/// 1", "Zone 2"]).
	/// </summary>
	public List<KeyValuePair<string, List<string>>> worldList = new List<KeyValuePair<string, List<string>>>();//indice_zone1 -> zones_du_jeu
	/// <summary>
	/// World chosen in the load panel; its Value stays null until a world is clicked, which keeps
	/// "Create a new Zone" inactive.
	/// </summary>
	private KeyValuePair<string, List<string>> worldSelected = new KeyValuePair<string, List<string>>();
	/// <summary>
	/// Each entry pairs a group name with the names of its member objects; the member list is a
	/// copy taken when the group is saved.
	/// </summary>
	public List<KeyValuePair<string, List<string>>> groupsList = new List<KeyValuePair<string, List<string>>>();
	/// <summary>
	/// Parent GameObjects created for each saved group, kept so destroyAll can destroy them.
	/// </summary>
	public List<GameObject> groups = new List<GameObject>();
	/// <summary>
	/// Names of the currently selected objects; addToSelected toggles entries, and several panel
	/// actions clear it.
	/// </summary>
	public List<string> selected = new List<string>();
	private string nomGroup = "nom du groupe";
	
	
	
	/// <summary>
	/// Zones must be loaded before loadZoneToUse runs, because that method immediately hands a zone
	/// name to WriteTextFile.Load.
	/// </summary>
	void Awake()
	{
		WriteTextFile.loadZones();
		loadZoneToUse();
	}
	
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once for each GUI event, so all state changes
	/// here must tolerate repeated passes.
	/// </summary>
	void OnGUI()
	{
		m_Rect = new Rect(0,0,220,100);
		GUI.Box(m_Rect,string.Empty);
		m_Rect.Set(10,5,400,20);
		string m_Text = "Current Zone : "+nomZone;
		GUI.Label(m_Rect,m_Text);
		m_Rect.Set(10,30,400,80);
		m_Text = "Player Position : \n X :     "+transform.position.x+"\n Y :     "+transform.position.y+"\n Z :     "+transform.position.z;
		GUI.Label(m_Rect,m_Text);
		// Holding Escape only ever opens the menu; only the "Reprendre" button closes it.
		if (Input.GetKey(KeyCode.Escape))
		{
			menu = true;
		}
		
		if (menu)
		{
			m_Rect.Set(Screen.width/2-100,Screen.height/2-150,200,300);
			GUI.Box(m_Rect,string.Empty);
			m_Rect.Set(Screen.width/2-75,Screen.height/2-130,150,30);
			if (GUI.Button(m_Rect, "Reprendre"))
			{
				menu = false;
				worldPanel = false;
				zonePanel = false;
			}
			m_Rect.Set(Screen.width/2-75,Screen.height/2-70,150,30);
			// GUI.Button runs before the null test, so the button is always drawn but does nothing
			// until a world is selected in the load panel.
			if (GUI.Button(m_Rect, "Create a new Zone") && worldSelected.Value != null)
			{
				// The new zone number is the world's zone count plus one; a world with two zones
				// gets "Zone 3" and nomZone becomes "World 1-Zone 3".
				int num = 0;
				foreach(string zone in worldSelected.Value)
				{
					num++;
				}
				num++;
				// IndexOf finds the entry whose key and list match worldSelected; because the list
				// is shared by reference, worldSelected.Value sees the added zone too.
				worldList[worldList.IndexOf(worldSelected)].Value.Add("Zone "+num);
				WriteTextFile.saveZones( worldList );
				nomZone = worldSelected.Key+"-Zone "+num;
				ButtonOnClick.setZoneToUse( nomZone );
				loadZoneToUse();
			}
			m_Rect.Set(Screen.width/2-75,Screen.height/2-10,150,30);
			if (GUI.Button(m_Rect, "Save Zone"))
			{
				WriteTextFile.Save(nomZone);
			}
			m_Rect.Set(Screen.width/2-75,Screen.height/2+30,150,30);
			if (GUI.Button(m_Rect, "Load Zone"))
			{
				worldPanel = !worldPanel;
				zonePanel = false;
			}
			if (worldPanel)
			{
				int num = 0;
				foreach(KeyValuePair<string, List<string>> monde in worldList)
				{
					num++;
				}
				if ( num == 0 )
				{
					m_Rect.Set(Screen.width/2+110,Screen.height/2+30,150,30);
					GUI.Box(m_Rect,string.Empty);
					m_Rect.Set(Screen.width/2+120,Screen.height/2+35,130,20);
					GUI.Label(m_Rect,"No world saved");
				}
				else{
					// The world list box is num*40 high and centred on the "Load Zone" row; with
					// num = 2 the box starts 5 below mid-screen and the buttons sit at +10 and
					// +50.
					m_Rect.Set(Screen.width/2+110,Screen.height/2+25-((num-1)*20),150,num*40);
					GUI.Box(m_Rect,string.Empty);
					int compteur = 0;
					foreach(KeyValuePair<string, List<string>> monde in worldList)
					{
						compteur++;
						m_Rect.Set(Screen.width/2+120,Screen.height/2+10+compteur*40-(num*20),130,30);
						if(GUI.Button(m_Rect, monde.Key ))
						{
							worldSelected = monde;
							// Clicking a world always leaves zonePanel true, whatever its previous
							// value was.
							zonePanel = false;
							zonePanel = !zonePanel;
						}
					}
				}
				if (zonePanel)
				{
					int nbZone = 0;
					KeyValuePair<string, List<string>> mondeTrouve = worldList[worldList.IndexOf(worldSelected)];
					foreach (string ob in mondeTrouve.Value)
					{
						Debug.Log("zone chargée : "+mondeTrouve.Key+"  ob : "+ob );
						nbZone++;
					}
					if ( nbZone == 0 )
					{
						m_Rect.Set(Screen.width/2+270,Screen.height/2+0,150,60);
						GUI.Box(m_Rect,string.Empty);
						m_Rect.Set(Screen.width/2+280,Screen.height/2+35,130,20);
						GUI.Label(m_Rect,"No zone saved");
					}
					else{
						// Uses the same layout as the world list, one level further right, sized
						// to the selected world's zone count.
						m_Rect.Set(Screen.width/2+270,Screen.height/2+25-((nbZone-1)*20),150,nbZone*40);
						GUI.Box(m_Rect,string.Empty);
						int compteur = 0;
						foreach (string zone in mondeTrouve.Value)
						{
							compteur++;
							m_Rect.Set(Screen.width/2+280,Screen.height/2+10+compteur*40-(nbZone*20),130,30);
							if(GUI.Button(m_Rect, zone ))
							{
								// The loaded name joins the world key and the zone label with "-",
								// matching the form built when a zone is created.
								nomZone = worldSelected.Key+"-"+zone;
								WriteTextFile.Load(nomZone);
								zonePanel = false;
								worldPanel = false;
								menu = false;
							}
						}
					}
				}
			}
			m_Rect.Set(Screen.width/2-75,Screen.height/2+100,150,30);
			if (GUI.Button(m_Rect, "Menu Principal"))
			{
				// Loads scene index 0 from the build settings.
				Application.LoadLevel(0);
			}
		}

		//==============================ZONE EDIT PANEL=================
		
		m_Rect.Set(225,0,30,100);
		if (displayZone)
		{
			if(GUI.Button(m_Rect,"←\nZ\nO\nN\nE\n←"))
			{
				displayZone = !displayZone;
			}
			m_Rect.Set(260,0,150,100);
			GUI.Box(m_Rect,string.Empty);
			m_Rect.Set(260,0,150,20);
			GUI.Label(m_Rect," Taille de la zone :");

			// Reading the live scale first means any change made elsewhere to "Sol" shows up in
			// the field on the next pass.
			ancien_x = GameObject.Find("Sol").transform.localScale.x;
			// The buffer is overwritten whenever it does not parse or differs from the scale, so a
			// cleared or half-typed field snaps back to the current value.
			if (!float.TryParse(t_x, out nouveau_x) || nouveau_x != ancien_x) t_x = ancien_x.ToString();
			m_Rect.Set(260,25,20,20);
			GUI.Label(m_Rect," X");
			m_Rect.Set(280,25,50,20);
			t_x = GUI.TextField(m_Rect, t_x);
			if (!float.TryParse(t_x, out nouveau_x)) nouveau_x = ancien_x;
			m_Rect.Set(335,25,20,20);
			// RepeatButton reports true on every pass while held, so the scale keeps changing by
			// modUnit for as long as the button is pressed; scale 10 becomes 11 after one pass
			// with "+" held.
			if (GUI.RepeatButton(m_Rect, "-"))
				nouveau_x -= modUnit;
			m_Rect.Set(360,25,20,20);
			if (GUI.RepeatButton(m_Rect, "+"))
				nouveau_x += modUnit;
			if (ancien_x != nouveau_x)
			{
				ancien_x = nouveau_x;
				// Only X is replaced; Y and Z are copied from the current scale so they stay
				// unchanged.
				temp_x.Set(ancien_x,GameObject.Find("Sol").transform.localScale.y,GameObject.Find("Sol").transform.localScale.z);
				GameObject.Find("Sol").transform.localScale  = temp_x;
			}
			
			ancien_z = GameObject.Find("Sol").transform.localScale.z;
			if (!float.TryParse(t_z, out nouveau_z) || nouveau_z != ancien_z) t_z = ancien_z.ToString();
			m_Rect.Set(260,50,20,20);
			GUI.Label(m_Rect," Z");
			m_Rect.Set(280,50,50,20);
			t_z = GUI.TextField(m_Rect, t_z);
			if (!float.TryParse(t_z, out nouveau_z)) nouveau_z = ancien_z;
			m_Rect.Set(335,50,20,20);
			if (GUI.RepeatButton(m_Rect, "-"))
				nouveau_z -= modUnit;
			m_Rect.Set(360,50,20,20);
			if (GUI.RepeatButton(m_Rect, "+"))
				nouveau_z += modUnit;
			if (ancien_z != nouveau_z)
			{
				ancien_z = nouveau_z;
				// Mirrors the X branch: only the Z component of the scale is replaced.
				temp_z.Set(GameObject.Find("Sol").transform.localScale.x,GameObject.Find("Sol").transform.localScale.y,ancien_z);
				GameObject.Find("Sol").transform.localScale  = temp_z;
			}
		}
		else 
		{
			if(GUI.Button(m_Rect,"→\nZ\nO\nN\nE\n→"))
			{
				displayZone = !displayZone;
			}
		}

		//==============================ZONE GROUPS PANEL=================
		
		m_Rect.Set(0,105,220,30);
		if (displayGroups)
		{
			if(GUI.Button(m_Rect,"↑ Groups ↑"))
			{
				displayGroups = !displayGroups;
			}
			
			m_Rect.Set(0,140,220,190);
			GUI.Box(m_Rect,string.Empty);
			int cpt = 0;
			
			string noms = string.Empty;
			m_Rect.Set(5,145,210,30);
			if(GUI.Button(m_Rect,"Select a Group"))
			{
				displayLists = !displayLists;
			}
			if(displayLists)
			{
				int num = 0;
				foreach (KeyValuePair<string, List<string>> groupe in groupsList)
				{
					num++;
				}
				if(num == 0)
				{
					m_Rect.Set(225,140,220,30);
					GUI.Box(m_Rect,string.Empty);
					m_Rect.Set(290,145,100,20);
					GUI.Label(m_Rect,"No group saved");
				}
				else{
				
					// One 40-pixel row per saved group, stacked from y = 145 to the right of the
					// groups box.
					m_Rect.Set(225,140,220,num*40);
					GUI.Box(m_Rect,string.Empty);
					num = 0;
					foreach (KeyValuePair<string, List<string>> groupe in groupsList)
					{
						num++;
						m_Rect.Set(230,145+(num-1)*40,210,30);
						if(GUI.Button(m_Rect, groupe.Key))
						{
							// The group's scene object is found by its name, and the click
							// component on it is switched to display; the selection is then
							// replaced by the group's members.
							GameObject.Find(groupe.Key).GetComponent<click>().display = true;
							displayGroups = false;
							selected.Clear();
							foreach(string ob in groupe.Value)
							{
								selected.Add(ob);
							}
						}
					}
				}
			}
			
			foreach(string ob in selected)
			{
				cpt++;
				// Prepending puts the most recently selected name on top; the 95-pixel label fits
				// about five lines, which is why "..." appears once there are more than five.
				noms = ob+"\n"+noms;
			}
			
			if (cpt != 0)
			{
				m_Rect.Set(0,190,220,95);
				GUI.Label(m_Rect,"Object(s) Selected ("+cpt+") :\n"+noms);
				if (cpt > 5)
				{
					m_Rect.Set(0,280,220,20);
					GUI.Label(m_Rect,"...");
				}
				
				m_Rect.Set(0,300,220,30);
				if(GUI.Button(m_Rect,"Add/Replace a group"))
				{
					displayAddGroup = !displayAddGroup;
				}

				if (displayAddGroup)
				{
					m_Rect.Set(0,335,220,100);
					GUI.Box(m_Rect,string.Empty);
					m_Rect.Set(10,340,200,20);
					GUI.Label(m_Rect,"Nom :");
					m_Rect.Set(50,340,160,20);
					nomGroup = GUI.TextField(m_Rect,nomGroup);
					m_Rect.Set(40,365,140,20);
					if(GUI.Button(m_Rect,"Save group"))
					{
						// A group of the same name is removed first, and its object destroyed, so
						// saving works as a replace; the break matters because changing groupsList
						// inside its own foreach would throw on the next step.
						foreach (KeyValuePair<string, List<string>> groupe in groupsList)
						{
							if (groupe.Key == nomGroup)
							{
								groupsList.Remove(groupe);
								destroyGroup(nomGroup);
								break;
							}
						}
						// The member list is copied, so later changes to selected do not alter the
						// saved group.
						groupsList.Add( new KeyValuePair<string, List<string>>(nomGroup,new List<string>(selected)));
						GameObject theGroup = new GameObject( nomGroup );
						theGroup.AddComponent<MeshRenderer>();
						theGroup.AddComponent(typeof(click));
						theGroup.GetComponent<click>().isGroup = true;
						theGroup.transform.position = new Vector3(1,1,1);
						groups.Add(theGroup);
						foreach(string ob in selected)
						{
							// Each member is found by name and reparented under the new group
							// object; setting transform.parent keeps the member's world position.
							GameObject.Find(ob).GetComponent<click>().transform.parent = theGroup.transform;
						}
					}
					m_Rect.Set(40,390,140,20);
					if(GUI.Button(m_Rect,"Deselect all"))
					{
						selected.Clear();
					}
					m_Rect.Set(40,415,140,20);
					// The group to delete is picked by the text in the name field, not by the
					// selection, which is cleared first.
					if(GUI.Button(m_Rect,"Delete group"))
					{
						selected.Clear();
						foreach (KeyValuePair<string, List<string>> groupe in groupsList)
						{
							if (groupe.Key == nomGroup)
							{
								groupsList.Remove(groupe);
								destroyGroup(nomGroup);
								break;
							}
						}
					}
				}
			}
		}
		else {
			if(GUI.Button(m_Rect,"↓ Groups ↓"))
			{
				displayGroups = !displayGroups;
				// Opening the groups panel always starts with the group list collapsed.
				displayLists = false;
			}
		}
		
		//==============================ZONE CREATION OBJECTS PANEL=================
		
		m_Rect.Set(Screen.width- 200,0,200,30);
		if (displayCreate)
		{
			if (GUI.Button(m_Rect, "↑ CREATE AN OBJECT ↑"))
			{
				displayCreate = !displayCreate;
			}
			m_Rect.Set(Screen.width-200,35,200,350);
			GUI.Box(m_Rect,string.Empty);
			
			m_Rect.Set(Screen.width-190,40,220,20);
			GUI.Label(m_Rect,"3D Objects");
			m_Rect.Set(Screen.width-190,60,85,40);
			if(GUI.Button(m_Rect,"Cube"))
			{
				createCube();
			}
			m_Rect.Set(Screen.width-95,60,85,40);
			if(GUI.Button(m_Rect,"Sphere"))
			{
				createSphere();
			}
			m_Rect.Set(Screen.width-190,110,85,40);
			if(GUI.Button(m_Rect,"Cylindre"))
			{
				createCylindre();
			}
			m_Rect.Set(Screen.width-95,110,85,40);
			if(GUI.Button(m_Rect,"Pyramid"))
			{
				createPyramid();
			}
			m_Rect.Set(Screen.width-190,160,20,20);
			GUI.Label(m_Rect," X");
			m_Rect.Set(Screen.width-170,160,30,20);
			default_3D_x = GUI.TextField(m_Rect, default_3D_x);
			// If the text does not parse, the last good size is kept; typing "abc" leaves the size
			// as it was.
			if (!float.TryParse(default_3D_x, out nouveau_3D_x)) nouveau_3D_x = ancien_3D_x;
			ancien_3D_x = nouveau_3D_x;
			m_Rect.Set(Screen.width-130,160,20,20);
			GUI.Label(m_Rect," Y");
			m_Rect.Set(Screen.width-110,160,30,20);
			default_3D_y = GUI.TextField(m_Rect, default_3D_y);
			if (!float.TryParse(default_3D_y, out nouveau_3D_y)) nouveau_3D_y = ancien_3D_y;
			ancien_3D_y = nouveau_3D_y;
			m_Rect.Set(Screen.width-70,160,20,20);
			GUI.Label(m_Rect," Z");
			m_Rect.Set(Screen.width-50,160,30,20);
			default_3D_z = GUI.TextField(m_Rect, default_3D_z);
			if (!float.TryParse(default_3D_z, out nouveau_3D_z)) nouveau_3D_z = ancien_3D_z;
			ancien_3D_z = nouveau_3D_z;
			
			m_Rect.Set(Screen.width-190,190,220,20);
			GUI.Label(m_Rect,"2D Objects");
			m_Rect.Set(Screen.width-190,210,85,40);
			// The 2D shapes use only the two 2D size fields; their depth is fixed at 0.001 in the
			// create methods.
			if(GUI.Button(m_Rect,"Rectancle"))
			{
				createRectangle();
			}
			m_Rect.Set(Screen.width-95,210,85,40);
			if(GUI.Button(m_Rect,"Circle"))
			{
				createCircle();
			}
			m_Rect.Set(Screen.width-190,260,85,40);
			if(GUI.Button(m_Rect,"Line"))
			{
				createLine();
			}
			m_Rect.Set(Screen.width-95,260,85,40);
			if(GUI.Button(m_Rect,"Trapeze"))
			{
				createTrapeze();
			}
			m_Rect.Set(Screen.width-160,310,20,20);
			GUI.Label(m_Rect," X");
			m_Rect.Set(Screen.width-140,310,30,20);
			default_2D_x = GUI.TextField(m_Rect, default_2D_x);
			if (!float.TryParse(default_2D_x, out nouveau_2D_x)) nouveau_2D_x = ancien_2D_x;
			ancien_2D_x = nouveau_2D_x;
			m_Rect.Set(Screen.width-100,310,20,20);
			GUI.Label(m_Rect," Y");
			m_Rect.Set(Screen.width-80,310,30,20);
			default_2D_y = GUI.TextField(m_Rect, default_2D_y);
			if (!float.TryParse(default_2D_y, out nouveau_2D_y)) nouveau_2D_y = ancien_2D_y;
			ancien_2D_y = nouveau_2D_y;
			
			m_Rect.Set(Screen.width-190,340,180,40);
			if(GUI.Button(m_Rect,"destroy all"))
			{
				destroyAll();
			}
		}
		else
		{
			if (GUI.Button(m_Rect, "↓ CREATE AN OBJECT ↓"))
			{
				displayCreate = !displayCreate;
			}
		}
	}
	
	/// <summary>
	/// Places the new cube ahead of this object, offset along each forward axis by 4 plus the size
	/// on that axis. With position (0,0,0), forward (0,0,1) and size (1,1,2), it lands at (0,0,6)
	/// and is named with the next cube number.
	/// </summary>
	void createCube()
	{
		compteurCube += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_3D_x,nouveau_3D_y,nouveau_3D_z)
									,"Cube "+compteurCube
									,"Cube"
									,new Quaternion(0,0,0,0)
									,Color.white) );
	}
	
	void createSphere()
	{
		compteurSphere += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_3D_x,nouveau_3D_y,nouveau_3D_z)
									,"Sphere "+compteurSphere
									,"Sphere"
									,new Quaternion(0,0,0,0),
									Color.white) );
	}
	void createCylindre()
	{
		compteurCylindre += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_3D_x,nouveau_3D_y,nouveau_3D_z)
									,"Cylindre "+compteurCylindre
									,"Cylindre"
									,new Quaternion(0,0,0,0),
									Color.white) );
	}
	/// <summary>
	/// Same placement as the cube, but with a -90 degree rotation about X and a distinct "Pyramide"
	/// type string.
	/// </summary>
	void createPyramid()
	{
		compteurPyramid += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_3D_x,nouveau_3D_y,nouveau_3D_z)
									,"Pyramide "+compteurPyramid
									,"Pyramide"
									,Quaternion.Euler(-90,0,0),
									Color.white) );
	}
	/// <summary>
	/// The 2D shapes reuse the 3D placement, so their offset depends on the 3D size fields. Their
	/// thickness is set to 0.001, and the rectangle passes the "Cube" type string.
	/// </summary>
	void createRectangle()
	{
		compteurRectangle += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_2D_x,nouveau_2D_y,0.001f)
									,"Rectangle "+compteurRectangle
									,"Cube"
									,new Quaternion(0,0,0,0),
									Color.white) );
	}
	void createCircle()
	{
		compteurCircle += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_2D_x,nouveau_2D_y,0.001f)
									,"Circle "+compteurCircle
									,"Sphere"
									,new Quaternion(0,0,0,0),
									Color.white) );
	}
	/// <summary>
	/// A line uses only the 2D X size; its other two axes are fixed at 0.001, and it passes the
	/// "Cylindre" type string.
	/// </summary>
	void createLine()
	{
		compteurLine += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_2D_x,0.001f,0.001f)
									,"Line "+compteurLine
									,"Cylindre"
									,new Quaternion(0,0,0,0),
									Color.white) );
	}
	void createTrapeze()
	{
		compteurTrapeze += 1;
		objectsList.Add( new unObjet( new Vector3(transform.position.x+(transform.forward.x)*(4+nouveau_3D_x),transform.position.y+(transform.forward.y)*(4+nouveau_3D_y),transform.position.z+(transform.forward.z)*(4+nouveau_3D_z))
									,new Vector3(nouveau_2D_x,nouveau_2D_y,0.001f)
									,"Trapeze "+compteurTrapeze
									,"Cylindre"
									,new Quaternion(0,0,0,0),
									Color.white) );
	}
	
	/// <summary>
	/// Toggles membership: a name that is absent is added, and a name that is present is removed.
	/// </summary>
	public void addToSelected(string name)
	{
		bool trouve = false;
		foreach(string ob in selected)
		{
			if (ob == name)
			{
				trouve = true;
			}
		}
		if(!trouve)
			selected.Add(name);
		else
		{
			selected.Remove(name);
		}
	}
	
	/// <summary>
	/// Destroys the scene object with this name and removes its record from objectsList. It then
	/// removes the name from every group's member list; the lists are shared by reference, so
	/// groupsList is updated in place. The selection is cleared as well.
	/// </summary>
	public void destroyObject(string name)
	{
		GameObject aDetruire = GameObject.Find(name);
		Destroy(aDetruire);
		objectsList.RemoveAll(ob => ob.getName() == name);
		selected.Clear();
		foreach(KeyValuePair<string, List<string>> obLists in groupsList)
		{
			obLists.Value.Remove(name);
		}
	}
	
	//l'objet du groupe s'en va, ses membres restent a leur place
	private void destroyGroup(string name)
	{
		// Children are detached before the group object is destroyed, since Destroy on a parent
		// would also destroy its children.
		GameObject ancienGroupe = GameObject.Find(name);
		ancienGroupe.transform.DetachChildren();
		groups.Remove(ancienGroupe);
		Destroy(ancienGroupe);
	}
	
	/// <summary>
	/// The lists are replaced with new instances rather than cleared, so any code still holding a
	/// previous list reference keeps the old contents.
	/// </summary>
	public void destroyAll()
	{
		foreach(unObjet ob in objectsList)
		{
			Destroy(GameObject.Find(ob.getName()));
		}
		foreach(GameObject groupe in groups)
		{
			Destroy(groupe);
		}
		objectsList = new List<unObjet>();
		groupsList = new List<KeyValuePair<string, List<string>>>();
		groups = new List<GameObject>();
		selected = new List<string>();
		// Resetting the counters makes the next shape of each type start again at 1.
		compteurCube = 0;
		compteurCylindre = 0;
		compteurSphere = 0;
		compteurPyramid = 0;
		compteurCircle = 0;
		compteurRectangle = 0;
		compteurLine = 0;
		compteurTrapeze = 0;
	}
	
	/// <summary>
	/// Closes the create, zone and add-group panels; the groups panel stays open only when group is
	/// true.
	/// </summary>
	public void hideAllPanels(bool group)
	{
		displayCreate = false;
		displayZone = false;
		displayAddGroup = false;
		if(!group)
			displayGroups = false;
	}

	/// <summary>
	/// Reads the zone name to open from a fixed text file; if reading fails for any reason it falls
	/// back to "World 1-Zone 1". It then stores the name and passes it to WriteTextFile.Load.
	/// </summary>
	private void loadZoneToUse()
	{
		string textToLoad = string.Empty;
		try
		{
			textToLoad = System.IO.File.ReadAllText(@"C:\Users\Public\zonetouse.txt");
		}
		catch (System.Exception)
		{
			Debug.Log("File not found");
			textToLoad = "World 1-Zone 1";
		}
		nomZone = textToLoad;
		WriteTextFile.Load( textToLoad );
	}
}
