/// <summary>
/// Holds the in-app store entries in a static dictionary that is filled on first use. Each entry
/// pairs a key with an icon name and a purchase product id. Dic builds the six entries once and
/// returns the same table afterwards. Tem fetches one entry by its colon-joined arguments, and Lis
/// returns every entry whose key starts with them. The fields are protected rather than public,
/// though Dic still hands out the live dictionary.
/// </summary>
public class StoreTemplate
{
	#region member fields
	public string key;	//id
	public string Icon;	//图标
	public string IapId;	//商品Id
	#endregion
	
	#region static method
	protected static System.Collections.Generic.Dictionary<string, StoreTemplate> msData = new System.Collections.Generic.Dictionary<string, StoreTemplate>();
	protected static bool msIsInit = false;
	/// <summary>
	/// With no arguments every entry is returned. Lis("Game") returns nothing, because "Games:"
	/// does not start with "Game:". Two or more arguments also match nothing, since no key here
	/// contains a colon.
	/// </summary>
	public static System.Collections.Generic.List<StoreTemplate> Lis(params object[] keys)
	{
		Dic();
		string tempKey = string.Empty;
		foreach(object key in keys){
			tempKey += key.ToString() + ":";
		}
		System.Collections.Generic.List<StoreTemplate> list = new System.Collections.Generic.List<StoreTemplate>();
		foreach(System.Collections.Generic.KeyValuePair<string, StoreTemplate> kvp in msData){
			if((kvp.Key+":").StartsWith(tempKey)){
				list.Add(kvp.Value);
			}
		}
		return list;
	}
	public static System.Collections.Generic.Dictionary<string, StoreTemplate> Dic()
	{
		if(!msIsInit)
		{
			// Raised before the six Add calls. Add throws on a repeated key, so a new entry needs
			// a key that no other entry uses.
			msIsInit = true;
			
			StoreTemplate item_0 = null;
			{
				item_0 = new StoreTemplate();
				item_0.key = "GetAll";	//id
				item_0.Icon = "Store_Get All";	//图标
				item_0.IapId = "lb20151103ppprpugetallcn";	//存储中id
				msData.Add(item_0.key, item_0);
			}
			{
				item_0 = new StoreTemplate();
				item_0.key = "Games";	//id
				item_0.Icon = "Store_Get All Games";	//图标
				item_0.IapId = "lb20151103ppprpgetgamescn";	//存储中id
				msData.Add(item_0.key, item_0);
			}
			{
				item_0 = new StoreTemplate();
				item_0.key = "Items";	//id
				item_0.Icon = "Store_Get All Items";	//图标
				item_0.IapId = "lb20151103ppprpgetitemscn";	//存储中id
				msData.Add(item_0.key, item_0);
			}
			{
				item_0 = new StoreTemplate();
				item_0.key = "NoAds";	//id
				item_0.Icon = "Store_ads";	//图标
				item_0.IapId = "lb20151103ppprpremoveadscn";	//存储中id
				msData.Add(item_0.key, item_0);
			}
			{
				item_0 = new StoreTemplate();
				item_0.key = "Dresses";	//id
				item_0.Icon = "Store_Get All Decorates";	//图标
				item_0.IapId = "lb20151103ppprpgetcostumescn";	//存储中id
				msData.Add(item_0.key, item_0);
			}
			{
				item_0 = new StoreTemplate();
				item_0.key = "Dogs";	//id
				item_0.Icon = "Store_Get All Dogs";	//图标
				item_0.IapId = "lb20151103ppprpgetpuppiescn";	//存储中id
				msData.Add(item_0.key, item_0);
			}
			
		}
		return msData;
	}
	public static StoreTemplate Tem(params object[] keys)
	{
		Dic();
		// At least one argument is required, because Tem() fails on keys[0]. Tem("NoAds") returns
		// that entry, and an unknown key returns null.
		System.Text.StringBuilder tempKey = new System.Text.StringBuilder(keys[0].ToString());
		if(keys.Length > 1){
			for(int i = 1;i < keys.Length;i++){
				tempKey.Append(":").Append(keys[i].ToString());
			}
		}
		StoreTemplate item = null;
		if(msData.TryGetValue(tempKey.ToString(),out item)){
			return item;
		}
		return null;
	}
	#endregion
}
