/*
 * Runs the app's start-up and lifecycle hooks. On start it sets up the platform utilities and
 * audio, scales in two splash icons, toggles two scene objects and sets purchase flags, then after
 * SPLASH_WAIT_TIME seconds runs Init and loads the first scene. On returning to the foreground it
 * refreshes more-game data, the rating prompt and a full-screen ad only when focus was lost more
 * than 90 seconds earlier, a time that OnApplicationFocus records in mEnterBackgroundTime.
 */
using UnityEngine;
using Holoville.HOTween;

public class ApplicationScene : WJApplication {

    private const string FIRST_SCENE_NAME = "TitleCg";
    private const float SPLASH_WAIT_TIME = 3.0f;

    /// <summary>
    /// Set at construction and overwritten each time focus is lost; it is read only by the
    /// 90-second check on returning to the foreground.
    /// </summary>
    protected System.DateTime mEnterBackgroundTime = System.DateTime.Now;

    // from base class WJApplication
    public override void OnApplicationStart()
    {
        Debug.Log("Xm Start");
        WJUtils.Start("com.torvilor.royalpuppy", "YOUR_APP_SECRET");
        Debug.Log("Xm End");
        WJUtils.SetTorvilorNativeAndroidVersion(2);

        WJSound2D.audioClipPathPrefix = "Audio/";
        WJSound2D.PlayEffect("titlesound", false, 1f,0f);
        
        ShowLibiigame("Libiigame");
        ShowLibiigame("Libiigame_1");
        // Invoke finds LoadFirstScene by its name string, so renaming that method stops the scene
        // load without any compile error.
        Invoke("LoadFirstScene", SPLASH_WAIT_TIME);

        
        GameObject.Find("ReviewVersion").SetActive(false);
        GameObject.Find("ChinaVersion").SetActive(true);

        // Both branches clear the IAP-disabled and ads-removed flags. They differ only in the
        // purchased state of the two store items: purchased when the network is available, not
        // purchased otherwise.
        if (WJUtils.IsUseNewAndroidAdRule() && WJUtils.GetChannelName() != "HUAWEI")
        {
            if (WJUtils.IsNetworkAvailable())
            {
                WJUtils.SetIapDisabled(false);
                WJUtils.SetAdsRemoved(false);
                WJUtils.SetInAppPurchased(StoreTemplate.Tem("Dogs").IapId, true);
                WJUtils.SetInAppPurchased(StoreTemplate.Tem("Games").IapId, true);
            }
            else
            {
                WJUtils.SetIapDisabled(false);
                WJUtils.SetAdsRemoved(false);
                WJUtils.SetInAppPurchased(StoreTemplate.Tem("Dogs").IapId, false);
                WJUtils.SetInAppPurchased(StoreTemplate.Tem("Games").IapId, false);
            }
        }
    }

    public override void OnApplicationWillEnterForeground()
    {
        // Example: after 100 seconds away TotalSeconds is 100, which is more than 90, so the
        // refresh runs; after 60 seconds it is skipped.
        if ((System.DateTime.Now - mEnterBackgroundTime).TotalSeconds > 90)
        {
            WJUtils.UpdateMoreGameData("10859007");
            WJUtils.CheckRatingOnStartup("", "If you like this game please rate it to keep free updates coming. Thanks!", "http://appstore.huawei.com/app/C10859007", false);
            Common.ChartBoostCheckCounterAndShow(true, false, WJUtils.ChartboostLocation.HomeScreen);
        }

        Debug.Log("OnApplicationWillEnterForeground Done!");
    }

    public override void OnApplicationDidEnterBackground()
    {
        Debug.Log("OnApplicationDidEnterBackground Done!");
    }

    void OnApplicationFocus(bool focus)
    {
        if (!focus)
            mEnterBackgroundTime = System.DateTime.Now;
    }

    public override void OnMoreGameEvent(WJApplication.MoreGameEvent e)
    {
        switch (e)
        {
            case WJApplication.MoreGameEvent.Show:
            case WJApplication.MoreGameEvent.Selected:
                Common.PlaySoundEffectOneShot("Common:popup");
                break;
            case WJApplication.MoreGameEvent.Close:
                Common.PlaySoundEffectOneShot("Common:close");
                break;
        }
    }

    void ShowLibiigame(string icon)
    {
        GameObject go = GameObject.Find(icon);
        // Tweens the icon's scale to (1,1,1) over 0.6 s with an overshooting ease after a 0.6 s
        // delay, so it settles about 1.2 s in, before the 3 s scene load. GameObject.Find returns
        // null when no active object has the name, and go.transform would then throw.
        HOTween.To(go.transform, 0.6f, "localScale", Vector3.one, false, EaseType.EaseOutBack, 0.6f);
    }

    /// <summary>
    /// Init runs before the level load, so its setup calls happen while this scene is still loaded.
    /// </summary>
    private void LoadFirstScene()
    {
        Init();
        Application.LoadLevel(FIRST_SCENE_NAME);
    }

    private void Init()
    {
        WJUtils.CallAction_Void(14, string.Empty);
        WJUtils.SyncHuaWeiStorePlist();

        WJUtils.UpdateMoreGameData("10859007");
        WJUtils.CheckRatingOnStartup("", "If you like this game please rate it to keep free updates coming. Thanks!", "http://appstore.huawei.com/app/C10859007", false);
        WJUtils.PrepareAdsFullScreen("YOUR_ADMOB_AD_UNIT_ID");

        Singleton<GameManager>.Instance.CheckDogDresses();
    }
}
