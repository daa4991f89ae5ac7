/*
 * Keeps an int XORed with a random per-instance key, and saves or loads both in PlayerPrefs under
 * hashed names, with "key" appended to the key's name.
 */
using UnityEngine;

public class GRSavableInt
{
    private int _encoded;
    private int _key;

    public  GRSavableInt()
    {
        _key = Random.Range(0, 99999999);
        // 0 ^ key is the key itself, so Value starts at zero.
        _encoded = 0 ^ _key;
    }

    public int Value
    {
        get
        {
            return _encoded ^ _key;
        }
        set
        {
            _encoded = value ^ _key;
        }
    }

    public void Save(string prefStr)
    {
        PlayerPrefs.SetInt(GRHash.GetHash(prefStr), _encoded);
        PlayerPrefs.SetInt(GRHash.GetHash(prefStr+"key"), _key);
    }

    public void Recover(string prefStr)
    {
        _encoded = PlayerPrefs.GetInt(GRHash.GetHash(prefStr));
        _key = PlayerPrefs.GetInt(GRHash.GetHash(prefStr+"key"));
    }

    public static GRSavableInt Get(string prefStr)
    {
        if (PlayerPrefs.HasKey(GRHash.GetHash(prefStr)))
        {
            // Recover overwrites this instance's random key with the saved one.
            GRSavableInt sInt = new GRSavableInt();
            sInt.Recover(prefStr);
            return sInt;
        }
        else
        {
            return null;
        }
    }
}
