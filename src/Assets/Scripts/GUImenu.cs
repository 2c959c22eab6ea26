using UnityEngine;

public class GUImenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//mode gui menu perso
	void OnGUI(){

		// Fixed pixel rectangles, not scaled to the screen. Each button needs a ButtonOnClick on
		// the same GameObject.
		if (GUI.Button(new Rect(700,400,300,100), "Enter New World")) GetComponent<ButtonOnClick>().CreateWorld();
		if (GUI.Button(new Rect(800,500,300,100), "Load World")) GetComponent<ButtonOnClick>().LoadZone();
		if (GUI.Button(new Rect(900,600,300,100), "Exit 3D Editor")) GetComponent<ButtonOnClick>().Exit();
		
	}
}
