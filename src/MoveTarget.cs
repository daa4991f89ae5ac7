/*
 * Each frame, copies this object's world position onto the assigned object, if one is set.
 */
using UnityEngine;

public class MoveTarget : MonoBehaviour
{
    public GameObject matchPosition;
	void Update()
    {
        if(matchPosition)
        {
            matchPosition.transform.position = transform.position;
        }
	}
}
