// Stand-in for the maker's SDK bridge (WJUtils) to native services: SDK start, ads, rating, more games,
// channel and store records. The native side doesn't exist here: each service call is logged as
// "WJUtils.Name args"; store records are kept, unpaid until the game or a test sets them; native answers
// come from the plain fields below, which a test may set. The geometry helpers do their real work.
using System.Collections.Generic;
using System.Net.NetworkInformation;
using UnityEngine;

public static class WJUtils
{
    public enum ChartboostLocation { HomeScreen }

    public static bool UseNewAndroidAdRule = false;
    public static string ChannelName = string.Empty;
    public static bool NetworkAvailable = NetworkInterface.GetIsNetworkAvailable();

    static readonly Dictionary<string, bool> msPurchased = new Dictionary<string, bool>();

    static void Call(string name, params object[] args) { Debug.Log(("WJUtils." + name + " " + string.Join(" ", args)).TrimEnd()); }

    public static void Start(string appId, string appSecret) { Call("Start", appId); }
    public static void SetTorvilorNativeAndroidVersion(int version) { Call("SetTorvilorNativeAndroidVersion", version); }
    public static bool IsUseNewAndroidAdRule() { return UseNewAndroidAdRule; }
    public static string GetChannelName() { return ChannelName; }
    public static bool IsNetworkAvailable() { return NetworkAvailable; }
    public static void SetIapDisabled(bool disabled) { Call("SetIapDisabled", disabled); }
    public static void SetAdsRemoved(bool removed) { Call("SetAdsRemoved", removed); }

    public static void SetInAppPurchased(string iapId, bool purchased)
    {
        msPurchased[iapId] = purchased;
        Call("SetInAppPurchased", iapId, purchased);
    }

    public static bool IsInAppPurchased(string iapId)
    {
        bool purchased;
        return msPurchased.TryGetValue(iapId, out purchased) && purchased;
    }

    public static void UpdateMoreGameData(string appId) { Call("UpdateMoreGameData", appId); }
    public static void CheckRatingOnStartup(string title, string message, string url, bool force) { Call("CheckRatingOnStartup", url); }
    public static void CallAction_Void(int action, string param) { Call("CallAction_Void", action, param); }
    public static void SyncHuaWeiStorePlist() { Call("SyncHuaWeiStorePlist"); }
    public static void PrepareAdsFullScreen(string adUnitId) { Call("PrepareAdsFullScreen", adUnitId); }
    public static void ShowChartboost(ChartboostLocation location) { Call("ShowChartboost", location); }

    // NGUI units per pixel: the first UIRoot fixes the screen's height, else one unit is one pixel.
    static float NguiPerPixel()
    {
        foreach (UIRoot root in Engine.Live<UIRoot>())
            return (float)root.manualHeight / Screen.height;
        return 1f;
    }

    public static Vector3 Pixel2Ngui(Vector3 pixel) { return pixel * NguiPerPixel(); }

    /// <summary>Whether the camera's ray through the screen point hits the target's collider.</summary>
    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject target, Camera camera, bool pointIsNgui)
    {
        Collider collider = target.GetComponent<Collider>();
        if (pointIsNgui)
            point = point * (1f / NguiPerPixel());
        return collider != null && collider.HitBy(camera.ScreenPointToRay(point));
    }

    public static void AddChild(GameObject parent, GameObject child, bool resetLocal)
    {
        child.transform.parent = parent.transform;
        child.layer = parent.layer;
        if (resetLocal)
        {
            child.transform.localPosition = Vector3.zero;
            child.transform.localRotation = Quaternion.identity;
            child.transform.localScale = Vector3.one;
        }
    }

    internal static void Reset()
    {
        UseNewAndroidAdRule = false;
        ChannelName = string.Empty;
        NetworkAvailable = NetworkInterface.GetIsNetworkAvailable();
        msPurchased.Clear();
    }
}
