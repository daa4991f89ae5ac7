// The start: plays the engine's part. It sets what a returning player has saved, builds one scene
// of the game's components, runs frames through the engine stand-in and prints what each did.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

const float frame = 1f / 30f;
// The longer side, 1280, is not under 960, so App.IsSmallScreen is false, and GameTests expects
// the full-size background at this size.
Screen.SetResolution(1280, 720, true);
PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, Prefs.THEME1_NAME);
PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 1);
GRSavableInt savedStars = new GRSavableInt();
savedStars.Value = 2;
// The key is LEVEL_STAR_COUNT plus the level index 1 set above, and the star printout reads it
// back through SavePlayerData.GetInt under the same key; with a count of 2, GameTests expects
// star1 and star2 to play "star" and star3 to stay off.
savedStars.Save(Prefs.LEVEL_STAR_COUNT + 1);

new GameObject("Ads").AddComponent<AdController>();
new GameObject("BackgroundLoader").AddComponent<LevelLoadBackground>();
LevelBackground levelBackground = new GameObject("LevelBackground").AddComponent<LevelBackground>();
// Only the first material is watched below; GameTests expects the first frame to set them to grey
// .502.
levelBackground.flashEffects = new Material[] { new Material(), new Material() };
InGameStarDisplay stars = new GameObject("Stars").AddComponent<InGameStarDisplay>();
stars.star1 = new GameObject("Star1").AddComponent<PackedSprite>();
stars.star2 = new GameObject("Star2").AddComponent<PackedSprite>();
stars.star3 = new GameObject("Star3").AddComponent<PackedSprite>();
MoveTarget player = new GameObject("Player").AddComponent<MoveTarget>();
player.matchPosition = new GameObject("Aim");
// After a frame GameTests expects the Aim object to take this position, so the printout shows (3,
// 1).
player.transform.position = new Vector3(3, 1, 0);
BoxCollider playButton = new GameObject("PlayButton").AddComponent<BoxCollider>();
playButton.size = new Vector3(2, 1, 1);
playButton.gameObject.AddComponent<IncreaseButtonArea>();
BoxCollider pauseButton = new GameObject("PauseButton").AddComponent<BoxCollider>();
pauseButton.size = new Vector3(1, 1, 1);
pauseButton.gameObject.AddComponent<IncreasePauseButtonArea>();
GameObject crate = new GameObject("Crate");
crate.transform.position = new Vector3(1, 0, 0);
BoxCollider crateBox = crate.AddComponent<BoxCollider>();
crateBox.size = new Vector3(1, 1, 1);
crate.AddComponent<LevelBoxCollider>();
GameObject tapjoy = new GameObject("Tapjoy");
// GameTests expects this object to be destroyed while AddComponent wakes the controller, so the
// printout's !tapjoy is true.
tapjoy.AddComponent<TapjoyController>();
GameObject hud = new GameObject("HUD");
hud.AddComponent<InGameHUD>();
hud.AddComponent<InGameEditorGUI>();
hud.AddComponent<MouseMoveable>();

// First frame: every behaviour added above gets Start, then Update; the button areas still have
// their set sizes after it.
MonoBehaviour.RunFrame(frame);
// The player drags the crate and resizes it during play.
crate.transform.position = new Vector3(5, 2, 0);
// These values, not the ones set at creation, are what the crate's destruction stores under its
// name near the end.
crateBox.size = new Vector3(2, 3, 1);
crateBox.center = new Vector3(0, 1.5f, 0);

AdController.HideAd();
// Read before ShowAd, which sets the same static flag back.
bool hiddenAfterHide = MoPubAndroid.bannerHidden;
AdController.ShowAd();
Console.WriteLine($"AdController: ChartBoost started with {ChartBoostAndroid.appId}, banner {MoPubAndroid.bannerAdUnitId} at {MoPubAndroid.bannerPlacement}; HideAd hid it: {hiddenAfterHide}, ShowAd showed it: {!MoPubAndroid.bannerHidden}");

int levelIndex = PlayerPrefs.GetInt(Prefs.LEVEL_TO_LOAD_INDEX);
// Index 1 gives Level2 according to GameTests; the out-of-range indexes 3 and -1 both give Level3
// there.
string levelName = LevelOrder.SetCurrentIndex(levelIndex);
Console.Write($"LevelOrder: {LevelOrder.GetLevelCount()} levels from LevelOrder.txt:");
for (int i = 0; i < LevelOrder.GetLevelCount(); i++)
{
    Console.Write($" {LevelOrder.GetLevelName(i)} ({LevelOrder.GetLevel2Star(i)}/{LevelOrder.GetLevel3Star(i)})");
}
Console.WriteLine($"; current {LevelOrder.GetCurrentIndex()} is {levelName}");

LevelBackground.instance.PlayFlashEffect();
// Read before any frame has run after PlayFlashEffect, so start is the grey the first frame left;
// peak keeps the highest red and the time of the frame that reached it.
float start = levelBackground.flashEffects[0].color.r, peak = start, peakTime = 0;
// 30 frames of 1/30 s make the one second named in the printout.
for (int f = 1; f <= 30; f++)
{
    MonoBehaviour.RunFrame(frame);
    if (levelBackground.flashEffects[0].color.r > peak)
    {
        peak = levelBackground.flashEffects[0].color.r;
        peakTime = f * frame;
    }
}
Console.WriteLine($"LevelBackground: flash from grey {start:0.000} to {peak:0.000} at {peakTime:0.00} s, back to {levelBackground.flashEffects[0].color.r:0.000} after 1 s");

foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject)))
{
    // Objects made by Instantiate end in (Clone); for theme 1 at 1280x720, GameTests expects
    // theme_1/Background(Clone).
    if (go.name.EndsWith("(Clone)"))
    {
        Console.WriteLine($"LevelLoadBackground: theme {PlayerPrefs.GetString(Prefs.THEME_TO_LOAD)} on a {Screen.width}x{Screen.height} screen loaded {go.name}");
    }
}
Console.WriteLine($"InGameStarDisplay: {SavePlayerData.GetInt(Prefs.LEVEL_STAR_COUNT + levelIndex)} stars saved for level {levelIndex}: star1 {stars.star1.playing ?? "off"}, star2 {stars.star2.playing ?? "off"}, star3 {stars.star3.playing ?? "off"}");
Console.WriteLine($"MoveTarget: {player.matchPosition.name} follows {player.gameObject.name} to ({player.matchPosition.transform.position.x}, {player.matchPosition.transform.position.y})");
Console.WriteLine($"IncreaseButtonArea: play button collider 2x1x1 grew to {playButton.size.x}x{playButton.size.y}x{playButton.size.z}");
Console.WriteLine($"IncreasePauseButtonArea: pause button collider 1x1x1 grew to {pauseButton.size.x}x{pauseButton.size.y}x{pauseButton.size.z}");
Console.WriteLine($"TapjoyController: its object was destroyed as it woke: {!tapjoy}");
Console.WriteLine("InGameHUD, InGameEditorGUI, MouseMoveable: attached to the HUD, no behaviour of their own");

// The crate's part of the scene is loaded again: its object is destroyed and made anew from the scene.
Object.Destroy(crate);
// Destroying the crate sent OnDestroy to its LevelBoxCollider, which stored the moved position and
// the resized box under Crate; the new object must carry the same name to get them back.
GameObject reloaded = new GameObject("Crate");
reloaded.transform.position = new Vector3(1, 0, 0);
BoxCollider reloadedBox = reloaded.AddComponent<BoxCollider>();
reloadedBox.size = new Vector3(1, 1, 1);
reloaded.AddComponent<LevelBoxCollider>();
reloaded.AddComponent<BuildSceneStart>();
// After this frame, as in GameTests, the new crate holds the stored data, so the printout shows
// (5, 2), size 2x3x1 and center y 1.5 rather than the values set just above.
MonoBehaviour.RunFrame(frame);
Console.WriteLine($"BuildSceneStart: reloaded Crate got back position ({reloaded.transform.position.x}, {reloaded.transform.position.y}), box size {reloadedBox.size.x}x{reloadedBox.size.y}x{reloadedBox.size.z}, center y {reloadedBox.center.y}");
