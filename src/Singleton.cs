/// <summary>
/// 单例: the one instance, made on first use.
/// </summary>
public class Singleton<T> where T : class, new()
{
	protected static T msInstance = null;

	public static T Instance
	{
		get
		{
			if (msInstance == null)
				msInstance = new T();
			return msInstance;
		}
	}
}
