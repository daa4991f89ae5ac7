// Stand-in for the sprite plug-in's PackedSprite: draws nothing, only keeps the animation it was
// told to play for the example and tests to read.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
    public string playing;

    public void PlayAnim(string anim)
    {
        playing = anim;
    }
}
