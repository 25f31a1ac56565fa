using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ApplicationTests : SceneTest
{
    [Fact]
    public void StartShowsTheSplashThenLoadsTheTitleLevel()
    {
        GameObject app = FirstScene.Build();
        GameObject logo = GameObject.Find("Libiigame"), logo1 = GameObject.Find("Libiigame_1");
        GameObject review = GameObject.Find("ReviewVersion"), china = GameObject.Find("ChinaVersion");
        Run(1.3f);
        Assert.Equal(1, Logged("WJUtils.Start com.torvilor.royalpuppy"));
        Assert.Equal(1, Logged("AudioSource.Play titlesound"));
        Near(Vector3.one, logo.transform.localScale);
        Near(Vector3.one, logo1.transform.localScale);
        Assert.False(review.activeSelf);
        Assert.True(china.activeSelf);
        Assert.Equal(string.Empty, Application.loadedLevelName);

        Run(2f);
        Assert.Equal("TitleCg", Application.loadedLevelName);
        Assert.Equal(1, Logged("WJUtils.SyncHuaWeiStorePlist"));
        Assert.Equal(1, Logged("WJUtils.PrepareAdsFullScreen YOUR_ADMOB_AD_UNIT_ID"));
        Assert.False(Singleton<GameManager>.Instance.IsDogDressesUnlocked);
        Assert.True(logo == null);
        Assert.True(app != null);
    }

    [Theory]
    [InlineData(true, "", true, true)]
    [InlineData(true, "", false, false)]
    [InlineData(true, "HUAWEI", true, false)]
    [InlineData(false, "", true, false)]
    public void NewAdRuleMarksTheDogsAndGamesItemsByNetwork(bool rule, string channel, bool network, bool purchased)
    {
        WJUtils.UseNewAndroidAdRule = rule;
        WJUtils.ChannelName = channel;
        WJUtils.NetworkAvailable = network;
        FirstScene.Build();
        Run(0.1f);
        Assert.Equal(purchased, WJUtils.IsInAppPurchased(StoreTemplate.Tem("Dogs").IapId));
        Assert.Equal(purchased, WJUtils.IsInAppPurchased(StoreTemplate.Tem("Games").IapId));
        Assert.Equal(rule && channel != "HUAWEI" ? 2 : 0, Engine.Log.Count(l => l.StartsWith("WJUtils.SetInAppPurchased")));
    }

    [Theory]
    [InlineData("Dresses", true)]
    [InlineData("GetAll", true)]
    [InlineData("Dogs", false)]
    public void DogDressesUnlockWithTheDressesOrGetAllItem(string item, bool unlocked)
    {
        WJUtils.SetInAppPurchased(StoreTemplate.Tem(item).IapId, true);
        Singleton<GameManager>.Instance.CheckDogDresses();
        Assert.Equal(unlocked, Singleton<GameManager>.Instance.IsDogDressesUnlocked);
    }

    [Theory]
    [InlineData(91, 1)]
    [InlineData(60, 0)]
    public void ReturningAfterMoreThan90SecondsRefreshesAndShowsTheInterstitial(int secondsAway, int refreshes)
    {
        GameObject app = FirstScene.Build();
        Run(3.1f);
        Engine.Broadcast("OnApplicationFocus", false);
        Engine.Broadcast("OnApplicationPause", true);
        // ApplicationScene reads the wall clock, not the stand-in's frames: the time away is set on its field.
        typeof(ApplicationScene).GetField("mEnterBackgroundTime", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(app.GetComponent<ApplicationScene>(), DateTime.Now.AddSeconds(-secondsAway));
        Engine.Broadcast("OnApplicationPause", false);
        Assert.Equal(1, Logged("OnApplicationDidEnterBackground Done!"));
        Assert.Equal(1, Logged("OnApplicationWillEnterForeground Done!"));
        Assert.Equal(1 + refreshes, Logged("WJUtils.UpdateMoreGameData 10859007"));
        Assert.Equal(refreshes, Logged("WJUtils.ShowChartboost HomeScreen"));
    }

    [Fact]
    public void InterstitialShowsOnEveryOtherCountedCallUnlessForced()
    {
        for (int i = 0; i < 3; i++)
            Common.ChartBoostCheckCounterAndShow(true, false, WJUtils.ChartboostLocation.HomeScreen);
        Assert.Equal(2, Logged("WJUtils.ShowChartboost HomeScreen"));
        Common.ChartBoostCheckCounterAndShow(true, true, WJUtils.ChartboostLocation.HomeScreen);
        Assert.Equal(3, Logged("WJUtils.ShowChartboost HomeScreen"));
    }

    [Theory]
    [InlineData(WJApplication.MoreGameEvent.Show, "popup")]
    [InlineData(WJApplication.MoreGameEvent.Close, "close")]
    public void MoreGameEventsPlayTheirSounds(WJApplication.MoreGameEvent e, string clip)
    {
        GameObject app = FirstScene.Build();
        Run(0.1f);
        app.GetComponent<ApplicationScene>().OnMoreGameEvent(e);
        Assert.Equal(1, Logged("AudioSource.Play " + clip));
    }
}
