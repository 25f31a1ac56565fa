/// <summary>
/// 公用方法
/// </summary>
public static class Common
{
	//插屏广告每几次调用显示一次, the first call included
	public const int CHARTBOOST_SHOW_INTERVAL = 2;

	//插屏广告调用计数
	public static int msChartBoostCounter = 0;

	/// <summary>
	/// Plays a sound by id: "Common:button" is the clip Common/button under WJSound2D's prefix.
	/// </summary>
	public static void PlaySoundEffect(string id)
	{
		WJSound2D.PlayEffect(id.Replace(':', '/'), false, 1f, 0f);
	}

	public static void PlaySoundEffectOneShot(string id)
	{
		PlaySoundEffect(id);
	}

	/// <summary>
	/// With checkCounter the call is counted and the interstitial shows on every
	/// CHARTBOOST_SHOW_INTERVAL-th call; without it, or with force, it shows now.
	/// </summary>
	public static void ChartBoostCheckCounterAndShow(bool checkCounter, bool force, WJUtils.ChartboostLocation location)
	{
		if (!checkCounter || force || msChartBoostCounter++ % CHARTBOOST_SHOW_INTERVAL == 0)
		{
			WJUtils.ShowChartboost(location);
		}
	}
}
