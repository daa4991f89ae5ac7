using UnityEngine;

/// <summary>
/// Calls Startup once on every LevelSaveable present when this object starts.
/// </summary>
public class BuildSceneStart : MonoBehaviour
{
	void Start ()
    {
        object[] objs = FindObjectsOfType(typeof(LevelSaveable));
        LevelSaveable[] levelSaveableObjs = objs as LevelSaveable[];
	    foreach(LevelSaveable lvls in levelSaveableObjs)
        {
            lvls.Startup();
        }
	}
}
