/*
 * Keeps one ad controller alive across scene loads; its first Awake starts Chartboost and creates
 * a bottom-centre MoPub banner, and the static ShowAd and HideAd then toggle that banner and
 * record its visibility in a shared flag.
 */
using UnityEngine;

public class AdController : MonoBehaviour {
	private static bool mopubVisible = false;
	private static AdController instance;
	public static bool isLandscape = true;

	void Awake ()
	{
		if (!instance) {
			instance = this;
			InitAds ();
			DontDestroyOnLoad (this);
		} else {
			// A later copy destroys its whole GameObject at once, so ads are set up just once.
			DestroyImmediate (gameObject);
		}
	}

	private static void InitAds(){
		ChartBoostAndroid.init ("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
		CreateMopubBanner ();
	}

	private static void CreateMopubBanner(){
		if(!mopubVisible){
			string adUnitId = "YOUR_MOPUB_AD_UNIT_ID" ; 
			MoPubAndroid.createBanner (adUnitId, MoPubAdPlacement.BottomCenter);
			mopubVisible = true;
		}
	}

	public static void ShowAd(){
		MoPubAndroid.hideBanner (false);
		mopubVisible = true;
	}

	public static void HideAd(){
		MoPubAndroid.hideBanner (true);
		mopubVisible = false;
	}
}
