/*
 * Builds a colored, clickable object in the scene and records its position, scale, rotation, name
 * and type for later reads. The type "Pyramide" loads a prefab from Resources, and any other type
 * builds a primitive from its name. The scene object is found again by its name whenever setScale
 * changes its size.
 */
using UnityEngine;

public class unObjet : MonoBehaviour 
{
    Vector3 posObject;
	Vector3 objectScale;
    Quaternion rotObject;
	GameObject newObject;
	
	private string sonType;
	private string nameObjet;
	
    public unObjet(Vector3 pos, Vector3 scale, string name, string type, Quaternion rot, Color color)
	{
        if (type == "Pyramide")
	    {
	        sonType = type;
		    objectScale = scale;
		    posObject = pos;
		    rotObject = rot;
			
		    GameObject objectCreated = Resources.Load("Pyramide") as GameObject;
		    GameObject myPyramide = Instantiate(objectCreated, posObject, rot) as GameObject;
		    myPyramide.transform.localScale = objectScale;
		
		    myPyramide.AddComponent(typeof(click));
		    myPyramide.AddComponent<BoxCollider>();
		    myPyramide.GetComponent<Renderer>().material.color = color;
		
		    nameObjet = name;
		    myPyramide.name = name;
		}
		
		else
		{
		    sonType = type;
		    objectScale = scale;
		    posObject = pos;
		    rotObject = rot;

		    newObject = getPrimitive(type);
		
		    newObject.transform.localScale = objectScale;
		
		    newObject.AddComponent(typeof(click));
		    newObject.AddComponent<BoxCollider>();
			
		    // Instantiate copies the template with its click and BoxCollider components and places
		    // the copy at posObject with rot.
		    GameObject monObjet = (GameObject)Instantiate(newObject, posObject, rot);
		    monObjet.GetComponent<Renderer>().material.color = color;
		
		    nameObjet = name;
		
		    monObjet.name = name;
		
		    // Only the copy stays in the scene, so the template built by getPrimitive is removed.
		    Destroy(newObject);     
		}
    }
    
    GameObject getPrimitive(string type)
    {

        // Unknown names fall back to a cube: "Cylindre" gives a cylinder, but "Cylinder" gives a
        // cube.
        switch (type)
        {
            case "Cube":
                return GameObject.CreatePrimitive(PrimitiveType.Cube);
            case "Cylindre":
                return GameObject.CreatePrimitive(PrimitiveType.Cylinder);
            case "Sphere":
                return GameObject.CreatePrimitive(PrimitiveType.Sphere);
            default:
                return GameObject.CreatePrimitive(PrimitiveType.Cube);
        }
    }
    public void setScale(Vector3 scale)
    {
        objectScale = scale;
    	// GameObject.Find returns the first active object with this name, so if two objects share
    	// a name, the wrong one may be resized.
    	GameObject.Find(nameObjet).transform.localScale = scale;
    }
	
    public Vector3 getPosObj()
    {
    	return posObject;
    }
	
    public Vector3 getScaleObj()
    {
    	return objectScale;
    }
	
	public string getName()
	{
		return nameObjet;
	}
	
	public Quaternion getRot()
	{
		return rotObject;
	}

    public string getSonType()
    {
        return sonType;
    }
}
