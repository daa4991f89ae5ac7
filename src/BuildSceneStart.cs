/*
 * Once at start, finds every LevelSaveable in the loaded scene and calls Startup on each.
 */
using UnityEngine;

public class BuildSceneStart : MonoBehaviour
{
	void Start ()
    {
        LevelSaveable[] levelSaveableObjs = FindObjectsOfType(typeof(LevelSaveable)) as LevelSaveable[];
	    foreach(LevelSaveable lvls in levelSaveableObjs)
        {
            lvls.Startup();
        }
	}
}
