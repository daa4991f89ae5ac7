using System.Collections;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Base of the objects kept between loads. When one is destroyed its save data is kept under its
/// name; Startup hands that data to the object made again under the same name.
/// </summary>
public class LevelSaveable : MonoBehaviour
{
    static Hashtable savedData = new Hashtable();

    public void Startup()
    {
        // Nothing kept under this name leaves the object as it is.
        Hashtable h = (Hashtable)savedData[gameObject.name];
        if (h != null)
        {
            SetData(h);
        }
    }

    public virtual Hashtable GetSaveData()
    {
        Hashtable sd = new Hashtable();
        sd.Add("posx", transform.position.x);
        sd.Add("posy", transform.position.y);
        sd.Add("posz", transform.position.z);
        return sd;
    }

    public virtual void SetData(Hashtable h)
    {
        transform.position = new Vector3(float.Parse(h["posx"].ToString(), CultureInfo.InvariantCulture), float.Parse(h["posy"].ToString(), CultureInfo.InvariantCulture), float.Parse(h["posz"].ToString(), CultureInfo.InvariantCulture));
    }

    void OnDestroy()
    {
        savedData[gameObject.name] = GetSaveData();
    }
}
