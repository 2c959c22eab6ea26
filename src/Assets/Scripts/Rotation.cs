/*
 * Spins the object by a rate vector held in static fields, so every instance shares it; setRot
 * adds to that rate and resetRot zeroes it.
 */
using UnityEngine;

public class rotation : MonoBehaviour
{
    public static float x = 0;
    public static float y = 0;
    public static float z = 0;
    
    void Update()
    {
    	// Scaling by deltaTime makes the rate degrees per second.
    	transform.Rotate(new Vector3(x, y, z)*Time.deltaTime);
    }
    
    public void setRot(float xx, float yy, float zz)
    {
    	x = x + xx;
    	y = y + yy;
    	z = z + zz;
    }

    public void resetRot()
    {
        x = 0;
        y = 0;
        z = 0;
    }
}
