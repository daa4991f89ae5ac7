using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in keeps its prefs and live objects in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's jobs, run through its own scripts as the example joins them: components added to
/// GameObjects and frames run through the engine stand-in. Each test starts on an empty scene.
/// </summary>
public class GameTests
{
    /// <summary>
    /// 1/16 is exact in binary, so sums of deltaTime carry no rounding: three frames make 0.1875 s
    /// and eight make 0.5 s.
    /// </summary>
    const float frame = 1f / 16f;

    public GameTests()
    {
        // FindObjectsOfType returns a new array, so destroying objects while looping leaves the
        // loop intact; each destruction sends OnDestroy, so any leftover LevelSaveable objects
        // store their data under their names here.
        foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject)))
        {
            Object.DestroyImmediate(go);
        }
    }

    /// <summary>
    /// Sets the position, box size and center before LevelBoxCollider is added, in the same order
    /// the example uses.
    /// </summary>
    static LevelBoxCollider Crate(string name, Vector3 position, Vector3 size, Vector3 center)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = size;
        box.center = center;
        return go.AddComponent<LevelBoxCollider>();
    }

    static BoxCollider Box(LevelBoxCollider crate)
    {
        // GetComponent skips destroyed components, so on a destroyed crate this gives null.
        return crate.gameObject.GetComponent<BoxCollider>();
    }

    static InGameStarDisplay StarDisplay()
    {
        InGameStarDisplay display = new GameObject("Stars").AddComponent<InGameStarDisplay>();
        display.star1 = new GameObject("Star1").AddComponent<PackedSprite>();
        display.star2 = new GameObject("Star2").AddComponent<PackedSprite>();
        display.star3 = new GameObject("Star3").AddComponent<PackedSprite>();
        // One frame runs before the test reads the sprites.
        MonoBehaviour.RunFrame(frame);
        return display;
    }

    static string[] SceneNames()
    {
        return Object.FindObjectsOfType(typeof(GameObject)).Select(o => o.name).ToArray();
    }

    [Fact]
    public void AdsStartOnceAndTheBannerHidesAndShows()
    {
        new GameObject("Ads").AddComponent<AdController>();
        // inits is static and never reset, so this 1 holds only in a run where no other test adds
        // an AdController.
        Assert.Equal(1, ChartBoostAndroid.inits);
        Assert.Equal("YOUR_CHARTBOOST_APP_ID", ChartBoostAndroid.appId);
        Assert.Equal("YOUR_CHARTBOOST_APP_SIGNATURE", ChartBoostAndroid.appSignature);
        Assert.Equal(MoPubAdPlacement.BottomCenter, MoPubAndroid.bannerPlacement);

        GameObject second = new GameObject("Ads2");
        second.AddComponent<AdController>();
        // The second object ends up destroyed as its controller wakes, and ChartBoost is not
        // started again.
        Assert.False(second);
        Assert.Equal(1, ChartBoostAndroid.inits);

        AdController.HideAd();
        Assert.True(MoPubAndroid.bannerHidden);
        AdController.ShowAd();
        Assert.False(MoPubAndroid.bannerHidden);
    }

    [Fact]
    public void SceneStartGivesEachSavedObjectItsOwnData()
    {
        // Destroying each crate sends OnDestroy, which stores its position and box under SavedA or
        // SavedB.
        Object.Destroy(Crate("SavedA", new Vector3(1, 2, 3), new Vector3(4, 4, 4), new Vector3(0, 1, 0)).gameObject);
        Object.Destroy(Crate("SavedB", new Vector3(5, 6, 7), new Vector3(2, 2, 2), new Vector3(0, 0, 1)).gameObject);
        LevelBoxCollider a = Crate("SavedA", new Vector3(), new Vector3(1, 1, 1), new Vector3());
        LevelBoxCollider b = Crate("SavedB", new Vector3(), new Vector3(1, 1, 1), new Vector3());
        // No data was ever kept under Unsaved, so LevelSaveable.Startup leaves this crate as
        // built.
        LevelBoxCollider unsaved = Crate("Unsaved", new Vector3(9, 0, 0), new Vector3(3, 3, 3), new Vector3());
        new GameObject("SceneStart").AddComponent<BuildSceneStart>();
        // After this frame each rebuilt crate holds the data kept under its own name: SavedA has y
        // 2, size 4 and center y 1; SavedB has z 7, size 2 and center z 1.
        MonoBehaviour.RunFrame(frame);

        Assert.Equal(2f, a.transform.position.y);
        Assert.Equal(4f, Box(a).size.x);
        Assert.Equal(1f, Box(a).center.y);
        Assert.Equal(7f, b.transform.position.z);
        Assert.Equal(2f, Box(b).size.x);
        Assert.Equal(1f, Box(b).center.z);
        Assert.Equal(9f, unsaved.transform.position.x);
        Assert.Equal(3f, Box(unsaved).size.x);
    }

    [Fact]
    public void LevelObjectDataComesBackFromFloatsAndStrings()
    {
        Hashtable data = Crate("DataCrate", new Vector3(1, 2, 3), new Vector3(4, 5, 6), new Vector3(7, 8, 9)).GetSaveData();
        // GetSaveData keeps floats for the box size and center beside the position; for example,
        // size (4, 5, 6) gives boxSizez 6.
        Assert.Equal(6f, data["boxSizez"]);
        Assert.Equal(7f, data["boxCenterx"]);
        Hashtable strings = new Hashtable();
        foreach (DictionaryEntry e in data)
        {
            // The same data with every value as invariant-culture text; SetData must build the
            // same crate from either form.
            strings[e.Key] = ((float)e.Value).ToString(CultureInfo.InvariantCulture);
        }

        foreach (Hashtable h in new[] { data, strings })
        {
            LevelBoxCollider crate = Crate("Copy", new Vector3(), new Vector3(), new Vector3());
            crate.SetData(h);
            Assert.Equal(3f, crate.transform.position.z);
            Assert.Equal(5f, Box(crate).size.y);
            Assert.Equal(9f, Box(crate).center.z);
        }
    }

    [Fact]
    public void LevelObjectDataMissingAKeyThrows()
    {
        LevelBoxCollider crate = Crate("Incomplete", new Vector3(), new Vector3(1, 1, 1), new Vector3());
        Hashtable data = crate.GetSaveData();
        // Hashtable returns null for a missing key, and the test expects SetData to throw
        // NullReferenceException rather than keep the old center.
        data.Remove("boxCentery");
        Assert.Throws<NullReferenceException>(() => crate.SetData(data));
    }

    [Fact]
    public void StarsLightForTheSavedCount()
    {
        PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 4);
        GRSavableInt saved = new GRSavableInt();
        saved.Value = 2;
        // Two stars are saved under the key for level 4, so StarDisplay's frame lights star1 and
        // star2 and leaves star3 unplayed (null).
        saved.Save(Prefs.LEVEL_STAR_COUNT + 4);
        InGameStarDisplay display = StarDisplay();
        Assert.Equal("star", display.star1.playing);
        Assert.Equal("star", display.star2.playing);
        Assert.Null(display.star3.playing);

        // Nothing is saved for level 5, so SavePlayerData.GetInt gives 0 and no star plays.
        PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 5);
        display = StarDisplay();
        Assert.Null(display.star1.playing);
    }

    [Fact]
    public void SavedIntComesBackUnderItsName()
    {
        GRSavableInt saved = new GRSavableInt();
        saved.Value = 1234;
        saved.Save("savedTest");
        Assert.Equal(1234, GRSavableInt.Get("savedTest").Value);
        Assert.Null(GRSavableInt.Get("neverSaved"));
    }

    [Fact]
    public void LevelOrderReadsTheLevelList()
    {
        // These values come from LevelOrder.txt in the build's Resources folder: three levels,
        // with Level2 needing 3000 for two stars and Level3 needing 7000 for three.
        Assert.Equal(3, LevelOrder.GetLevelCount());
        Assert.Equal("Level2", LevelOrder.GetLevelName(1));
        Assert.Equal(3000, LevelOrder.GetLevel2Star(1));
        Assert.Equal(7000, LevelOrder.GetLevel3Star(2));

        Assert.Equal("Level3", LevelOrder.SetCurrentIndex(2));
        // Indexes 3 and -1 are out of range for three levels; both give Level3, and the current
        // index afterwards is 2.
        Assert.Equal("Level3", LevelOrder.SetCurrentIndex(3));
        Assert.Equal("Level3", LevelOrder.SetCurrentIndex(-1));
        Assert.Equal(2, LevelOrder.GetCurrentIndex());
    }

    [Fact]
    public void BackgroundFitsTheScreenAndTheTheme()
    {
        PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, Prefs.THEME2_NAME);
        // Portrait 720x1280: the longer side, 1280, is not under 960, so the full-size background
        // loads, and theme 2 gives its path no folder.
        Screen.SetResolution(720, 1280, true);
        new GameObject("Loader").AddComponent<LevelLoadBackground>();
        // The clone exists right after AddComponent, so the loader acts as it wakes, before any
        // frame; the prefab itself is off the live list.
        Assert.Equal(new[] { "Loader", "Background(Clone)" }, SceneNames());

        // The longer side, 800, is under 960, so the small background loads.
        Screen.SetResolution(800, 480, true);
        new GameObject("SmallLoader").AddComponent<LevelLoadBackground>();
        Assert.Contains("BackgroundSmall(Clone)", SceneNames());

        PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, Prefs.THEME1_NAME);
        Screen.SetResolution(1280, 720, true);
        new GameObject("ThemedLoader").AddComponent<LevelLoadBackground>();
        // Theme 1 puts its folder, theme_1, in front of the prefab path.
        Assert.Contains("theme_1/Background(Clone)", SceneNames());
    }

    [Fact]
    public void FlashGoesToWhiteAndBackToGreyOnce()
    {
        LevelBackground background = new GameObject("Flash").AddComponent<LevelBackground>();
        // Starts white, and the first frame sets it to grey .502.
        background.flashEffects = new[] { new Material { color = Color.white } };
        MonoBehaviour.RunFrame(frame);
        Assert.Equal(.502f, background.flashEffects[0].color.r);

        background.PlayFlashEffect();
        for (int i = 0; i < 3; i++)
        {
            MonoBehaviour.RunFrame(frame);
        }
        // After three frames, 0.1875 s after the call, red is above .95.
        Assert.True(background.flashEffects[0].color.r > .95f);
        background.PlayFlashEffect();
        for (int i = 0; i < 5; i++)
        {
            MonoBehaviour.RunFrame(frame);
        }
        // After eight frames, 0.5 s after the first call and with the second call in between, red
        // is back to exactly .502.
        Assert.Equal(.502f, background.flashEffects[0].color.r);
    }

    [Fact]
    public void ButtonAreasGrowAfterTheSecondFrame()
    {
        BoxCollider button = new GameObject("Button").AddComponent<BoxCollider>();
        button.size = new Vector3(2, 1, 1);
        button.gameObject.AddComponent<IncreaseButtonArea>();
        BoxCollider pause = new GameObject("Pause").AddComponent<BoxCollider>();
        pause.size = new Vector3(1, 1, 1);
        pause.gameObject.AddComponent<IncreasePauseButtonArea>();
        GameObject bare = new GameObject("Bare");
        bare.AddComponent<IncreaseButtonArea>();
        // These objects have no BoxCollider, and both scripts must run two frames on them without
        // throwing, since Send passes exceptions straight through.
        bare.AddComponent<IncreasePauseButtonArea>();

        MonoBehaviour.RunFrame(frame);
        Assert.Equal(2f, button.size.x);
        // Neither size changes on the first frame.
        Assert.Equal(1f, pause.size.x);
        MonoBehaviour.RunFrame(frame);
        // On the second frame the play button grows to 2 × 1.3 = 2.6 wide and 1 × 1.3 = 1.3 deep,
        // while the pause button goes from 1 to 1.7 wide and keeps its height; four decimals allow
        // for float rounding.
        Assert.Equal(2.6f, button.size.x, 4);
        Assert.Equal(1.3f, button.size.z, 4);
        Assert.Equal(1.7f, pause.size.x, 4);
        Assert.Equal(1f, pause.size.y);
    }

    [Fact]
    public void TargetFollowsTheObject()
    {
        MoveTarget mover = new GameObject("Mover").AddComponent<MoveTarget>();
        mover.transform.position = new Vector3(3, 4, 5);
        mover.matchPosition = new GameObject("Target");
        // A MoveTarget with no matchPosition must get through the frame without throwing.
        new GameObject("NoTarget").AddComponent<MoveTarget>();
        MonoBehaviour.RunFrame(frame);
        Assert.Equal(4f, mover.matchPosition.transform.position.y);
    }

    [Fact]
    public void TapjoyObjectIsDestroyedAsItWakes()
    {
        GameObject tapjoy = new GameObject("Tapjoy");
        tapjoy.AddComponent<TapjoyController>();
        // The implicit bool is false once the object is destroyed, which happens here during
        // AddComponent.
        Assert.False(tapjoy);
    }
}
