/*
 * Saves and restores a BoxCollider's size and center along with the base LevelSaveable data.
 * GetSaveData adds six per-axis keys to the base table. SetData reads the same keys back, so the
 * names in the two methods must match.
 */
using System.Globalization;
using UnityEngine;
using System.Collections;

public class LevelBoxCollider : LevelSaveable //add this to objects to save them between loads
{
    public override System.Collections.Hashtable GetSaveData()
    {
        BoxCollider bc = (BoxCollider)collider;
        Hashtable sd = base.GetSaveData();
        // Hashtable.Add throws if the base table already holds a key with the same name.
        sd.Add("boxSizex", bc.size.x);
        sd.Add("boxSizey", bc.size.y);
        sd.Add("boxSizez", bc.size.z);

        sd.Add("boxCenterx", bc.center.x);
        sd.Add("boxCentery", bc.center.y);
        sd.Add("boxCenterz", bc.center.z);

        return sd;
    }

    public override void SetData(Hashtable h)
    {
        BoxCollider bc = (BoxCollider)collider;
        base.SetData(h);
        // Each value goes through ToString and an invariant-culture parse. A float 1.5 and a
        // string "1.5" therefore both read back as 1.5.
        Vector3 newSize = new Vector3(float.Parse(h["boxSizex"].ToString(), CultureInfo.InvariantCulture), float.Parse(h["boxSizey"].ToString(), CultureInfo.InvariantCulture), float.Parse(h["boxSizez"].ToString(), CultureInfo.InvariantCulture));
        bc.size = newSize;
        Vector3 newCenter = new Vector3(float.Parse(h["boxCenterx"].ToString(), CultureInfo.InvariantCulture), float.Parse(h["boxCentery"].ToString(), CultureInfo.InvariantCulture), float.Parse(h["boxCenterz"].ToString(), CultureInfo.InvariantCulture));
        bc.center = newCenter;
    }
}
