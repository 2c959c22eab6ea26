using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Main menu logic: holds the worlds read from worlds.txt and draws the load panels. OnGUI reads
/// the three public flags on every call, so a panel stays open until its flag is cleared.
/// </summary>
public class ButtonOnClick : MonoBehaviour {
	/// <summary>
	/// Equals the number of parsed worlds after Awake. createNewWorld increments it first, so the
	/// new world is named "World " + (count + 1).
	/// </summary>
	private int nbWorld;
	private string nomZone = string.Empty;
	//liste des mondes - associé a leur liste de zones
	private List<KeyValuePair<string, List<string>>> worldList = new List<KeyValuePair<string, List<string>>>();
	//paire clé valeur du monde selectionné
	private KeyValuePair<string, List<string>> worldSelected = new KeyValuePair<string, List<string>>();
	//bool du panel chargement de zone
	public bool menuLoad;
	//bool du sous menu pour la selection du monde
	public bool worldPanel;
	//bool du sous menu pour la selection de la zone
	public bool zonePanel;

	Rect m_Rect = new Rect();

	/// <summary>
	/// Order matters here. createNewWorld increments nbWorld before the zone name is built. With
	/// two saved worlds the file gains "World 3(Zone 1;" and zonetouse.txt gets "World 3-Zone 1".
	/// </summary>
	public void CreateWorld(){
		//on met à jour le fichier worlds.txt avec un nouveau monde
		createNewWorld ();
		//on indique dans un fichier le nom de la zone à charger en premiere
		setZoneToUse("World " + nbWorld + "-Zone 1");
		//on charge la scene du jeu
		Application.LoadLevel (1);

	}

	//onclick sur le bouton load world dans le menu principal
	public void LoadZone(){
		menuLoad = ! menuLoad;
	}

	//onclick sur le bouton exit 3d editor dans le menu ppal
	public void Exit(){
		//fermer l'appli (si en mode standalone)
		Application.Quit();
	}

	//chargement des infos sur le(s) monde(s) automatique au chargement du menu principal
	void Awake(){
		// Runs before the first OnGUI, so worldList and nbWorld are filled before any panel is
		// drawn.
		loadWorldList();
	}

	//création et affichages des boutons sur l'interface graphique
	void OnGUI(){

		if (menuLoad) {

			m_Rect.Set (Screen.width / 2 - 100, Screen.height / 2 - 150, 200, 300);
			GUI.Box (m_Rect, string.Empty);

			m_Rect.Set (Screen.width / 2 - 75, Screen.height / 2 + 30, 150, 30);
			//bouton pour afficher les sous menu de selection de zone
			if (GUI.Button (m_Rect, "Load Zone"))
				worldPanel=!worldPanel;

			if (worldPanel){
				int count = 0;
				//compter le nbre de monde
				foreach (KeyValuePair<string,List<string>> parcours in worldList) {
					count++;
				}
				//si nbre de monde == 0, premiere creation du monde dans le fichier txt
				if (count == 0) {
					
					m_Rect.Set (Screen.width / 2 - 260, Screen.height / 2 + 30, 150, 30);
					GUI.Box (m_Rect, string.Empty);
					
					m_Rect.Set (Screen.width / 2 - 250, Screen.height / 2 + 35, 130, 20);
					GUI.Label (m_Rect, "No world saved");
				} else {
					//(Screen.height/2+25-200) => -225  = -20  (Screen.height / 2 + 25 - (count - 1) * 20) = (Screen.height/2+25-200+(nbAccesGenere-1)*20) si y centré un peu plus haut par rapport a premier bouton
					m_Rect.Set (Screen.width / 2 - 260, Screen.height / 2 + 25-(count-1)*20, 150, count*40);
					GUI.Box (m_Rect, string.Empty);
					//liste des mondes disponibles 
					int nbAccesGenere = 0;
					// Buttons are 30 px high on a 40 px pitch, centred on the box above. With
					// count = 3 the box spans h/2-15 to h/2+105, and the buttons start at h/2-10,
					// h/2+30 and h/2+70, leaving 5 px margins.
					foreach (KeyValuePair<string,List<string>> parcours in worldList) {
						nbAccesGenere++;
						//20px espace entre chaque bouton (Screen.height/2+10+nbAccesGenere*40 - count*20 )
						m_Rect.Set (Screen.width / 2 - 250, Screen.height / 2 + 10 + nbAccesGenere * 40 - count*20, 130, 30);
						//bouton par monde deja créé
						if (GUI.Button (m_Rect, parcours.Key)) {
							worldSelected = parcours;
							//on d'abord reset le panel de selection de zone (au cas ou on a changé de monde)
							zonePanel=false;
							// The two lines always end with zonePanel true. Picking another world
							// swaps the zone list instead of hiding it.
							zonePanel=!zonePanel;
						}
					}
				}
				if (zonePanel){
					// worldSelected must be an element of the current worldList. IndexOf compares
					// the pair by key and list reference, and a -1 result makes the indexer throw.
					int nbZone=0;
					//toutes les zones du monde selectionné au départ
					KeyValuePair<string,List<string>> mondeTrouve = worldList[worldList.IndexOf(worldSelected)];

					//pour compter le nbre de zones dans le monde associé
					foreach(string ss in mondeTrouve.Value){
						// Logs every zone on each OnGUI call, and OnGUI runs several times per
						// frame.
						Debug.Log("zone chargée : "+mondeTrouve.Key+"  ob : "+ss);
						nbZone++;
					}
					
					//si count = 0 on ne devrait pas y avoir acces mais bon, par securité on laisse quand meme
					if (nbZone == 0) {
						
						m_Rect.Set (Screen.width / 2 - 420, Screen.height / 2, 150, 60);
						GUI.Box (m_Rect, string.Empty);
						
						m_Rect.Set (Screen.width / 2 - 410, Screen.height / 2 + 35, 130, 20);
						GUI.Label (m_Rect, "No zone saved");
					} else {
						//(Screen.height/2+25-200) => -225  = -20  (Screen.height / 2 + 25 - (count - 1) * 20) = (Screen.height/2+25-200+(nbAccesGenere-1)*20) si y centré un peu plus haut par rapport a premier bouton
						m_Rect.Set (Screen.width / 2 - 420, Screen.height / 2 + 25-(nbZone-1)*20, 150, nbZone*40);
						// Same layout as the world column, 160 px further left, sized by nbZone.
						GUI.Box (m_Rect, string.Empty);
						//liste des zones disponibles 
						int nbAccesGenere = 0;
						foreach (string zone in mondeTrouve.Value) {
							nbAccesGenere++;
							//20px espace entre chaque bouton (Screen.height/2+10+nbAccesGenere*40 - count*20 )
							m_Rect.Set (Screen.width / 2 - 410, Screen.height / 2 + 10 + nbAccesGenere * 40 - nbZone*20, 130, 30);
							//bouton par zone
							if (GUI.Button (m_Rect, zone)) {
								// Same "World N-Zone M" shape that CreateWorld writes for a new
								// world.
								nomZone=worldSelected.Key+"-"+zone;
								//on met a jour le fichier zonetouse.txt avec le nom de la zone qui est chargée
								setZoneToUse(nomZone);
								//hide panel
								zonePanel=false;
								worldPanel=false;
								menuLoad=false;
								//on charge la scene de jeu
								Application.LoadLevel(1);
							}
						}
					}
				}
			}
			//bouton retour au menu principal
			m_Rect.Set (Screen.width / 2 - 75, Screen.height / 2 + 100, 150, 30);
			if (GUI.Button (m_Rect, "retour Menu Principal"))
				menuLoad = false;
		}
	}

	//charger les mondes associes a leurs zones dans le fichier txt
	private void loadWorldList(){
		//chaine du fichier
		string fileToStrings=string.Empty;
		//si le fichier existe on le met dans string, sinon on credit un monde de base
		try{
			// Any read failure, not only a missing file, falls back to one default world. The
			// fallback is kept in memory only and is not written back here.
			fileToStrings=System.IO.File.ReadAllText("C:\\Users\\Public\\worlds.txt");
		}catch(System.Exception){
			Debug.Log ("File not found");
			//monde creation base ( World 1(Zone 1;World 2(Zone 1/Zone 99;World 3(Zone 1;)
			fileToStrings = "World 1(Zone 1;"; 
		}

		//liste de retour
		List<KeyValuePair<string,List<string>>> retour = new List<KeyValuePair<string,List<string>>>();
		//variable de la liste de zones dans un monde
		List<string> zones= new List<string>();

		//par defaut, la chaine des zones du monde vide
		string zone_in_world=string.Empty;
		// The format is Name(Zone/Zone;Name(Zone; where '(' ends a world name, '/' ends a zone and
		// ';' ends the zone list. "World 1(Zone 1/Zone 2;" gives World 1 with two zones. Every
		// other character, spaces and line breaks included, goes into the current name, and text
		// after the last ';' is dropped.
		string world = string.Empty;
		//parcours du fichier char par char
		foreach (char caractere in fileToStrings) {
			//fin du world label, nom de la zone vide on passe a la suite
			if(caractere == '('){
				world=zone_in_world; //nom du monde est la chaine que l'on vient de finir de lire ("World 1")
				zone_in_world=string.Empty; //vider la chaine apres avoir sauvé la valeur 
			}
			else if(caractere =='/'){ //lecture d'un nom de zone on l'ajoute a la liste
				zones.Add(zone_in_world);
				//changt de nom de zone, on vide la chaine
				zone_in_world=string.Empty;
			}
			else if (caractere == ';'){
				// ';' always adds the pending name, so each parsed world has at least one zone,
				// possibly an empty one.
				zones.Add(zone_in_world);
				//changt de world, creation d'une nouvelle paire monde/liste de zones, prise en compte du fait qu'il n'y a plus de zones auparavant
				retour.Add(new KeyValuePair<string,List<string>>(world,zones));
				//on vide la chaine, et on reset notre liste de monde
				zone_in_world=string.Empty;
				// A new list per world, so worlds do not share one zone list.
				zones = new List<string>();
			}
			else
				//concaténer
				zone_in_world += caractere;
		}
		//liste des mondes associez à leurs listes de zones
		worldList = retour;

		//nombre de monde
		int count = 0;
		foreach (KeyValuePair<string,List<string>> parcours in worldList) {
			count++;
		}
		//mettre a jour la variable qui compte les mondes
		nbWorld = count;
	}

	//Creer une nouvelle instance de monde dans le fichier txt
	void createNewWorld(){
		// Rewrites the whole file from worldList plus the new world. The trailing '/' removal
		// relies on every world having a zone, which the parser guarantees.
		nbWorld++;
		//la chaine pour y enregistrer les info et l'envoyer au fichier txt
		string newWorld=string.Empty;
		
		//parcourir les mondes deja existant
		foreach (KeyValuePair<string,List<string>> parcours in worldList) {
			//concaténer l'occurence de monde-liste de zone a la chaine
			newWorld+=parcours.Key+"(";
			
			foreach(string s in parcours.Value){
				newWorld+=s+"/";
			}
			//retrait du dernier signe / en trop
			newWorld=newWorld.Remove(newWorld.Length - 1);
			//indiquer la fin de l'occurence
			newWorld+=";";
		}
		//ajouter le nouveau monde
		newWorld += "World " + nbWorld + "(Zone 1;";
		
		//envoyé le string au fichier txt
		System.IO.File.WriteAllText("C:\\Users\\Public\\worlds.txt", newWorld);
	}

	//mettre a jour le fichier texte avec le nom de la zone a charger en premier
	public static void setZoneToUse(string nomZone){
		// Overwrites the file with the name alone, with no delimiter or newline.
		System.IO.File.WriteAllText("C:\\Users\\Public\\zonetouse.txt", nomZone);
	}
}
