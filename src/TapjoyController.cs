using System.Security.Cryptography;
using UnityEngine;

public class TapjoyController : MonoBehaviour
{

    private static TapjoyController instance = null;

    // tell unity who our prefab manager is
    public GameObject tapjoyManagerPrefab;
    /// <summary>
    /// Static counts live on the class, so they outlast this object being destroyed in Awake.
    /// </summary>
    public static int tapjoyPoints;
    public static int tapjoySpent;

    private const string TAPJOY_SPENT = "tjspent";
    private const string TAPJOY_CH1_SPENT_ANIMATED = "tjspentanim1";
    private const string TAPJOY_CH2_SPENT_ANIMATED = "tjspentanim2";

    void Awake()
    {
        // Unity calls Awake first, so the object is removed before Start or Update can run on it.
        Destroy(gameObject);
    }
}
