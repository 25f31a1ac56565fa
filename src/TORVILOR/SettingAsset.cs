namespace TORVILOR
{
	/// <summary>
	/// 游戏设置, shipped as Resources/Setting.asset.
	/// </summary>
	public class SettingAsset : UnityEngine.ScriptableObject
	{
		public enum LanguageType
		{
			English,
			Chinese
		}

		//语言
		public LanguageType Language = LanguageType.English;
	}
}
