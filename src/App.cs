using UnityEngine;

public class App
{
    /// <summary>
    /// True when the screen's longer side is under 960 pixels.
    /// </summary>
    public static bool IsSmallScreen()
    {
        return System.Math.Max(Screen.width, Screen.height) < 960;
    }
}
