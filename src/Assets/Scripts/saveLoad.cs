using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Static helpers for the text files in C:\Users\Public: worlds.txt holds the world list and
/// Sauvegarde-&lt;zone&gt;.txt holds one zone's objects.
/// </summary>
public class WriteTextFile{


	//sauvegarder les infos dans le fichier txt wolrds.txt apres changement de monde/zone
	public static void saveZones(List<KeyValuePair<string,List<string>>> list){

		//variable de string qui contiendra les infos a enregistrer dans le fichier txt
		string fileToStrings=string.Empty;



		//parcourir la liste
		foreach (KeyValuePair<string,List<string>> parcours in list) {
			//on concatene key (monde) + (associe au code ascii 40), (indiquer le parenthèse de début d'un monde sera utile par la suite)
			fileToStrings+=parcours.Key+"(";

			// Writes the same format that loadWorldList and loadZones parse, so names must not
			// contain '(', '/' or ';'. The removal below assumes at least one zone per world; with
			// none it would remove the '(' instead.
			foreach(string s in parcours.Value){
				//concaténer chaque zone du monde à la chaine
				fileToStrings+=s+"/";
			}
			//retirer le signe "/" en trop en fin de chaine
			fileToStrings=fileToStrings.Remove(fileToStrings.Length - 1);
			//ajouter le ";" de fin de world string (nom du monde+zones associees), je m'en servirai par la suite pour détecter la fin d'un monde dans le fichier texte
			fileToStrings+=";";
		}

		//envoyer la chaine au fichier txt
		System.IO.File.WriteAllText("C:\\Users\\Public\\worlds.txt", fileToStrings);
	}



	//SAVEZONE
	public static void Save(string nomZone){
		// One record per object: px/py/pz/sx/sy/sz/type/name/qx/qy/qz/qw/color; for example
		// "1/2/3/1/1/1/Cube/Cube (0)/0/0/0/1/RGBA(1.000, 0.000, 0.000, 1.000);". The field order
		// must match the switch in Load.
		string fileToStrings = string.Empty;
		
		//récupérer l'objet qui gére les infos sur les objets
		GameObject FindInfoBox = GameObject.Find("Camera");
		//Récupérer la liste des objets
		List<unObjet> monListe = FindInfoBox.GetComponent<infobox>().objectsList;
		
		// Each object is looked up by name, so names must be unique and match an object in the
		// scene. Type and name must not contain '/' or ';'.
		foreach(unObjet s in monListe){
			//récupérer l'objet pour récupérer volontier ses infos
			GameObject objet = GameObject.Find(s.getName());

			//récupérer les valeurs de pos et scale en utilisant le transform
			fileToStrings += objet.transform.position.x+"/"+objet.transform.position.y+"/"+objet.transform.position.z+"/"+
				objet.transform.localScale.x+"/"+objet.transform.localScale.y+"/"+objet.transform.localScale.z+"/"+s.getSonType()+"/"+s.getName()+"/"
					+objet.transform.rotation.x+"/"+objet.transform.rotation.y+"/"+objet.transform.rotation.z+"/"+objet.transform.rotation.w+"/"+objet.GetComponent<Renderer>().material.color+";";
		}


		//creer le fichier si pas deja crée, ou remplacer les infos si on a ajouté qque chose
		System.IO.File.WriteAllText(@"C:\Users\Public\Sauvegarde-"+nomZone+".txt", fileToStrings);
		
		//notice
		Debug.Log ("saved with this name : "+nomZone);
	}


	//fonction appellée à chaque appel load zone afin de t'enir à jours la liste des mondes
	public static void loadZones(){

		//récupérer l'objet qui gére les infos sur les objets
		GameObject FindInfoBox = GameObject.Find("Camera");

		//chaine du fichier
		string fileToStrings=string.Empty;

		//si le fichier existe on le met dans string, sinon on credit un monde de base
		try{
			// Same fallback and parser as ButtonOnClick.loadWorldList. The result goes to the
			// infobox on the "Camera" object instead.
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
		string _world = string.Empty;
		//parcours du fichier char par char
		foreach (char caractere in fileToStrings) {
			//fin du world label, nom de la zone vide on passe a la suite
			if(caractere == '('){
				_world=zone_in_world; //nom du monde est la chaine que l'on vient de finir de lire ("World 1")
				zone_in_world=string.Empty; //vider la chaine apres avoir sauvé la valeur 
			}
			else if(caractere =='/'){ //lecture d'un nom de zone on l'ajoute a la liste
				zones.Add(zone_in_world);
				//changt de nom de zone, on vide la chaine
				zone_in_world=string.Empty;
			}
			else if (caractere == ';'){
				zones.Add(zone_in_world);
				//changt de world, creation d'une nouvelle paire monde/liste de zones, prise en compte du fait qu'il n'y a plus de zones auparavant
				retour.Add(new KeyValuePair<string,List<string>>(_world,zones));
				//on vide la chaine, et on reset notre liste de monde
				zone_in_world=string.Empty;
				zones = new List<string>();
			}
			else
				//concaténer
				zone_in_world += caractere;
		}

		//garder une copie des paires de monde/liste de zone en mémoire
		FindInfoBox.GetComponent<infobox> ().worldList = retour;

	}

	//la fonction appellée à chaque fois que l'on load une zone (dans le menu quand on change, en altsuppr etc..)
	//trouve le fichier correspondant à la zone
	//creer les objets correspondants
	public static void Load(string nomZone){
		// The outer catch logs any failure, including a failing float.Parse. Objects are destroyed
		// and the list cleared before the file is read, so a missing or bad file leaves the zone
		// empty.
		try{
			//récupérer l'objet qui gére les infos sur les objets
			GameObject FindInfoBox = GameObject.Find("Camera");
			
			//detrit tous les objets (le nouveau niveau va recharger les bons objets de la bonne zone)
			FindInfoBox.GetComponent<infobox>().destroyAll();
			
			//vider la liste des objets
			FindInfoBox.GetComponent<infobox>().objectsList.Clear();
			
			//chaine du fichier
			string fileToStrings=string.Empty;
			
			//lire le fichier et le stocker dans la variable , erreur si aucun fichier n'a encore ete cree
			try{
				// A missing file is only logged. The empty text then yields no objects.
				fileToStrings=System.IO.File.ReadAllText(@"C:\Users\Public\Sauvegarde-"+nomZone+".txt");
			}catch(System.Exception){
				Debug.Log("no file found");
			}
			
			
			
			//liste de string qui contiendra l'ensemble des string des objets sauvegarde (un objet = 1 occurence => 1 objet dans ogjectList)
			List<string> occurences= new List<string>();
			//liste a destination d'objectList
			List<unObjet> listeretour=new List<unObjet>();
			//chaine de chaque occurence itérée pour chaque objet
			string occurence_objet = string.Empty;
			
			//compteur des parametres lus dans l'occurence en cours
			int count=0;
			
			//position 3D de l'objet en cours de lecture (chaine copiée dans un float pour créer l'objet local)
			float x=0;
			float y=0;
			float z=0;
			//scale 3D de l'objet en cours de lecture
			float sc_x=0;
			float sc_y=0;
			float sc_z=0;
			//type de l'objet en cours de lecture (cube ou sphere)
			string t= string.Empty;
			//nom de l'objet en cours de lecture (Cube (0) par exemple)
			string n= string.Empty;
			//position de rotation de l'objet affine
			float r_x=0;
			float r_y=0;
			float r_z=0;
			float r_w=0;
			//couleur de l'objet
			Color col = Color.white;
			
			//parcours de l'ensemble du fichier caractères par caractères
			foreach (char caractere in fileToStrings) {
				//copie de chaque occurence du fichier
				occurence_objet+=caractere;
				//si l'on detecte le caractère de fin d'occurence: 
				if(caractere == ';'){
					//on ajoute l'occurence à la liste
					occurences.Add (occurence_objet);
					//et on vide la liste pour passer à la suite
					occurence_objet=string.Empty;
				}
			}
			
			//parcours de la liste des occurences de chaque objet
			foreach(string o in occurences){
				//chaine provisoire pour copier la valeur des coef de couleur
				string for_color=string.Empty;
				// Colour state is per record. count and the field values live outside the loop, so
				// count is reset at the end of each record.
				int increnum=0;
				float _r=0.0f;
				float _g=0.0f;
				float _b=0.0f;
				float _a=0.0f;
				
				//parcours de l'occurence caractère par caractère
				foreach(char caractere in o){
					//à chaque nouvelle valeur de parametre du constructeur : on incrémente le compteur
					if(caractere == '/'){
						// The text gathered before the nth '/' is field n, in the order Save
						// writes. A '/' inside a name shifts every later field.
						count++;
						switch(count){
						case 1: x=float.Parse(occurence_objet);Debug.Log("valeur pos 1 :"+occurence_objet); break;
						case 2: y=float.Parse(occurence_objet);Debug.Log("valeur pos 2 :"+occurence_objet); break;
						case 3: z=float.Parse(occurence_objet);Debug.Log("valeur pos 3 :"+occurence_objet); break;
						case 4: sc_x=float.Parse(occurence_objet);Debug.Log("valeur pos 4 :"+occurence_objet); break;
						case 5: sc_y=float.Parse(occurence_objet);Debug.Log("valeur pos 5 :"+occurence_objet); break;
						case 6: sc_z=float.Parse(occurence_objet);Debug.Log("valeur pos 6 :"+occurence_objet); break;
						case 7: t=occurence_objet;Debug.Log("valeur 7 :"+occurence_objet); break;
						case 8: n=occurence_objet;Debug.Log("valeur 8 :"+occurence_objet); break;
						// Rotation is rebuilt in the same x, y, z, w order that Save writes.
						case 9: r_x=float.Parse(occurence_objet);Debug.Log("valeur pos 9 :"+occurence_objet); break;
						case 10: r_y=float.Parse(occurence_objet);Debug.Log("valeur pos 10 :"+occurence_objet); break;
						case 11: r_z=float.Parse(occurence_objet);Debug.Log("valeur pos 11 :"+occurence_objet); break;
						case 12: r_w=float.Parse(occurence_objet);Debug.Log("valeur pos 12 :"+occurence_objet); break;
						}
						//on vide la chaine après avoir sauvegarder la valeur au préalable
						occurence_objet=string.Empty;
					}
					//si on arrive au dernier parametre du constructeur de l'objet (la couleur) => traitement à part car plus de paramètres à traiter
					else if(caractere==';'){
						//la chaine actuelle contient la couleur de l'objet en cours
						//pour eviter une boucle imbriquée de plus ou pas les coefs (_r _g _b et _a) auraient peut etre pu etre simulés par un tableau..
						foreach(char caractere_couleur in occurence_objet){
							//si c'est le traitement d'un caractère délimiteur de couleur ","
							if(caractere_couleur == ','){
								// Commas give red, green and blue in turn. float.Parse accepts the
								// leading space after each comma.
								switch(increnum){
								//traitement coef rouge
								case 0:
									_r=float.Parse(for_color);
									System.Console.WriteLine("valeur here 1 "+_r);
									break;
								//traitement coef vert
								case 1:
									_g=float.Parse(for_color);
									System.Console.WriteLine("valeur here 2 "+_g);
									break;
								//traitement coef bleu
								case 2:
									_b=float.Parse(for_color);
									System.Console.WriteLine("valeur here 3 "+_b);
									break;
								}
								//à chaque incrémentation de la valeur = on a stocké un coef -> on passe au suivant
								increnum++;
								//on vide la chaine après avoir sauvegarder la valeur au préalable
								for_color=string.Empty;
							}
							//recupérer l'alpha
							else if (caractere_couleur == ')'){
								// Alpha is the text left after the third comma.
								_a=float.Parse(for_color);
								System.Console.WriteLine("valeur here 4 "+_a);
							}
							//contenu inutile pour la salvegarde des coef, on vide la chaine
							else if(caractere_couleur == '('){
								// Drops the "RGBA" prefix gathered so far.
								for_color=string.Empty;
							}
							else{
								for_color+=caractere_couleur;
							}
						}
						//creation de la couleur avec les coefs rvb à l'aide d'un constructeur pour struct
						col = new Color(_r,_g,_b,_a);
					}
					else{
						//concaténer
						occurence_objet+=caractere;
					}
				}
				//remise à zero de la chaine de l'occurence
				occurence_objet=string.Empty;
				//remise à 0 du compteur des parametres
				count=0;
				//creation d'un objet en cours avec les intel recues (attaqué directement à la liste qui sera en retour)
				listeretour.Add(new unObjet(new Vector3(x,y,z),new Vector3(sc_x,sc_y,sc_z),n,t,new Quaternion(r_x,r_y,r_z,r_w),col));
			}
			//parcours de la liste qu'on a instancié
			foreach(unObjet obj in listeretour){
				//ajout de l'obj local (créé à partire des valeurs de l'occurence du fichier) à la liste d'objets
				FindInfoBox.GetComponent<infobox>().objectsList.Add(obj);
			}
		}catch(System.Exception r){
			// Records are added only after all of them parse, so an exception leaves objectsList
			// empty.
			Debug.Log(r);
			Debug.Log("no file found in the directory");
		}
	}
}
