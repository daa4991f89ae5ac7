/*
 * One frame after start, widens the object's BoxCollider by 1.7 along x only.
 */
using UnityEngine; 
using System.Collections; 

public class IncreasePauseButtonArea : MonoBehaviour
{
    float sizeIncrease = 1.7f;
    Vector3 newSize;
    BoxCollider bc;

    IEnumerator Start()
    {
        yield return 1;//wait for adjuster scripts vars to be set
        BoxCollider bc = (BoxCollider)collider; 
        if(bc)
        {
            newSize = bc.size;
            // For example, width 2 becomes 3.4, while height and depth stay unchanged.
            newSize.x *= sizeIncrease;
            bc.size = newSize;
        }
    }
}
