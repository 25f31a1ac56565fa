/// <summary>
/// 游戏管理: state the game reads across scenes.
/// </summary>
public class GameManager : Singleton<GameManager>
{
	//狗狗服装是否解锁
	public bool IsDogDressesUnlocked = false;

	/// <summary>
	/// Run after the store sync: the dogs' dresses are unlocked when the Dresses or the GetAll item is
	/// purchased, locked otherwise.
	/// </summary>
	public void CheckDogDresses()
	{
		IsDogDressesUnlocked = WJUtils.IsInAppPurchased(StoreTemplate.Tem("Dresses").IapId)
			|| WJUtils.IsInAppPurchased(StoreTemplate.Tem("GetAll").IapId);
	}
}
