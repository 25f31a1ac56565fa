/*
 * Loads a ScriptableObject from Resources on first access and caches it per reader type; each
 * subclass supplies the path, read from a fresh TReader.
 */
namespace TORVILOR
{
	/// <summary>
	/// 配置读取: the asset that TReader names, loaded once from Resources.
	/// </summary>
	public abstract class IScriptableObjectReader<TReader, TAsset>
		where TReader : IScriptableObjectReader<TReader, TAsset>, new()
		where TAsset : UnityEngine.ScriptableObject
	{
		private static TAsset msAsset = null;

		//资源路径
		public abstract string AssetPath { get; }

		public static TAsset ScriptableObject
		{
			get
			{
				// A failed load leaves msAsset null, so each later access tries again.
				if (msAsset == null)
					msAsset = UnityEngine.Resources.Load<TAsset>(new TReader().AssetPath);
				return msAsset;
			}
		}
	}

	public class SettingReader : IScriptableObjectReader<SettingReader, SettingAsset>
	{
		public override string AssetPath { get { return "Setting"; } }
	}
}
