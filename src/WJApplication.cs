using UnityEngine;

/// <summary>
/// 应用程序基类: joins the engine's application events to the game's handlers. Its object is kept
/// across level loads so it hears the app's later events.
/// </summary>
public class WJApplication : MonoBehaviour
{
	//更多游戏界面事件
	public enum MoreGameEvent
	{
		Show,
		Selected,
		Close
	}

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		OnApplicationStart();
	}

	void OnApplicationPause(bool paused)
	{
		if (paused)
			OnApplicationDidEnterBackground();
		else
			OnApplicationWillEnterForeground();
	}

	public virtual void OnApplicationStart()
	{
	}

	public virtual void OnApplicationWillEnterForeground()
	{
	}

	public virtual void OnApplicationDidEnterBackground()
	{
	}

	/// <summary>
	/// Called by the SDK's more-games view.
	/// </summary>
	public virtual void OnMoreGameEvent(MoreGameEvent e)
	{
	}
}
