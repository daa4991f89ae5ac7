/*
 * Shows the saved star count for the level being loaded by playing a star animation on up to three
 * sprites. Start reads the level index and that level's count, and OnEnable replays the animations
 * from the stored count.
 */
using UnityEngine;

public class InGameStarDisplay : MonoBehaviour
{
    public PackedSprite star1;
    public PackedSprite star2;
    public PackedSprite star3;
    int levelIndex = 0;
    int starCount = 0;

	// Use this for initialization
	void Start ()
    {
        levelIndex = PlayerPrefs.GetInt(Prefs.LEVEL_TO_LOAD_INDEX);
        starCount = SavePlayerData.GetInt(Prefs.LEVEL_STAR_COUNT + levelIndex);
        SetStars();
	}

    void OnEnable()
    {
        // On the first enable this runs before Start, while starCount is still 0, so no star
        // plays.
        SetStars();
    }

    void SetStars()
    {
        // The checks are cumulative: a count of 2 lights star1 and star2 only.
        if(starCount > 2)
        {
            star3.PlayAnim("star");
        }
        if (starCount > 1)
        {
            star2.PlayAnim("star");
        }
        if (starCount > 0)
        {
            star1.PlayAnim("star");
        }
    }
}
