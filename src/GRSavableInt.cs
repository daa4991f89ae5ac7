using UnityEngine;

public class GRSavableInt
{
    private int _n;
    private int _zK; //Key

    public  GRSavableInt()
    {
        _zK = Random.Range(0, 99999999);
        // Makes Value read zero under the new key.
        _n = 0 ^ _zK;
    }

    public int Value
    {
        get
        {
            return _n ^ _zK;
        }
        set
        {
            _n = value ^ _zK;
        }
    }

    public void Save(string prefStr)
    {
        PlayerPrefs.SetInt(GRHash.GetHash(prefStr), _n);
        PlayerPrefs.SetInt(GRHash.GetHash(prefStr+"key"), _zK);
    }

    /// <summary>
    /// Restores both entries together, since the stored number only decodes with the key saved
    /// beside it.
    /// </summary>
    public void Recover(string prefStr)
    {
        _n = PlayerPrefs.GetInt(GRHash.GetHash(prefStr));
        _zK = PlayerPrefs.GetInt(GRHash.GetHash(prefStr+"key"));
    }

    /// <summary>
    /// Returns null when nothing was saved under this name.
    /// </summary>
    public static GRSavableInt Get(string prefStr)
    {
        if (PlayerPrefs.HasKey(GRHash.GetHash(prefStr)))
        {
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
