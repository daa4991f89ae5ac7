using UnityEngine; 

public class LevelLoadBackground : MonoBehaviour
{
    GameObject backg; 
    string prefabName = "Background";//Background is in all scenes. BackgroundSmall can be added for smaller screens

    void Awake()
    {
        string currentTheme = PlayerPrefs.GetString(Prefs.THEME_TO_LOAD);
        // On small screens the themed small prefab is tried first, then the root one.
        if(App.IsSmallScreen())
        {
            prefabName = "BackgroundSmall";
        }
        Object prefab = Resources.Load(currentTheme + "/" + prefabName);//Load the themed background if applicable
        if(prefab == null)
        {
            prefab = Resources.Load(prefabName);
        }
        // Instantiate needs one of the two prefabs to exist under Resources.
        backg = (GameObject)Instantiate(prefab);
    }
}
