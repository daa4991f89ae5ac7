/*
 * One frame after start, scales the object's BoxCollider size on every axis by 1.3.
 */
using UnityEngine; 
using System.Collections; 

public class IncreaseButtonArea : MonoBehaviour
{
    float sizeIncrease = 1.3f;
    Vector3 newSize;
    BoxCollider bc;

    IEnumerator Start()
    {
        yield return 1;//wait for adjuster scripts vars to be set
        BoxCollider bc = (BoxCollider)collider; 
        if(bc)
        {
            newSize = bc.size;
            // For example, a 2x1x1 box becomes 2.6x1.3x1.3.
            newSize *= sizeIncrease;
            bc.size = newSize;
        }
    }
}
