/*
 * Flashes a set of shared materials to white and back, reached through a static instance. Start
 * sets every material to mid grey and records that as the restore colour. PlayFlashEffect runs a
 * coroutine that does the flash, and a flag blocks overlapping flashes.
 */
using UnityEngine;
using System.Collections;

public class LevelBackground : MonoBehaviour
{
    public static LevelBackground instance;
    public Material[] flashEffects;

    Color[] startColor;
    /// <summary>
    /// Set for the whole coroutine, so calls to PlayFlashEffect during a flash are ignored.
    /// </summary>
    bool flashPlaying = false;

	void Awake ()
    {
        // Only the first instance to wake is kept; later instances leave the reference unchanged.
        if(instance == null)
        {
            instance = this;
        }
	}

	// Use this for initialization
	void Start ()
    {
        flashPlaying = false;
        startColor = new Color[flashEffects.Length];

        for(int i = 0; i < flashEffects.Length; i++)
        {
            startColor[i] = new Color(.502f, .502f, .502f);//default material color
            flashEffects[i].color = startColor[i];
        }
	}
	
	public void PlayFlashEffect()
    {
        if(!flashPlaying)
        {
            StartCoroutine(DoPlayFlashEffect());
        }
    }

    public IEnumerator DoPlayFlashEffect()
    {
        flashPlaying = true;
        // Colours are captured when the flash starts, and the fade returns to these values.
        Color[] c = new Color[flashEffects.Length];
        for (int i = 0; i < flashEffects.Length; i++)
        {
            c[i] = flashEffects[i].color;
        }
        float t;
        float flashTime = .2f;

        // Each phase lasts about 0.2 s. The blend factor t / flashTime runs from 0 to 1: grey rises
        // to white, then eases back to grey.
        for (t = 0; t <= flashTime; t += Time.deltaTime)
        {
            for (int i = 0; i < flashEffects.Length; i++)
            {
                flashEffects[i].color = Color.Lerp(c[i], Color.white, t / flashTime);
            }
            yield return 0;
        }

        for (t = 0; t <= flashTime; t += Time.deltaTime)
        {
            for (int i = 0; i < flashEffects.Length; i++)
            {
                flashEffects[i].color = Color.Lerp(Color.white, c[i], t / flashTime);
            }
            yield return 0;
        }

        // Snaps to the start colours, because the last frame's t / flashTime usually stops short
        // of 1.
        for (int i = 0; i < flashEffects.Length; i++)
        {
            flashEffects[i].color = startColor[i];
        }
        flashPlaying = false;
    }
}
