/// <summary>
/// Holds the game's UI text as key-to-text pairs in a static dictionary, filled once with either
/// Chinese or English strings. Dic builds the table on first use, and every later call returns the
/// same instance. Tem and Lis both call Dic first, so any of the three can be the first access. Tem
/// joins its arguments with colons into one exact key. Lis returns every entry whose key starts
/// with the colon-joined arguments.
/// </summary>
public class StringsTemplate
{
	#region member fields
	/// <summary>
	/// Lookup key, compared case-sensitively: Tem("logo_game") finds nothing while Tem("Logo_game")
	/// does.
	/// </summary>
	public string key;	//String_ID
	/// <summary>
	/// Display text in the language chosen when the table was built. Line breaks, spaces, colons
	/// and ellipsis characters inside it are part of the stored string.
	/// </summary>
	public string text;	//内容
	#endregion
	
	#region static method
	/// <summary>
	/// Public and shared by all callers, so outside code can read or change the table directly; Dic
	/// returns this same object, not a separate one.
	/// </summary>
	public static System.Collections.Generic.Dictionary<string, StringsTemplate> msData = new System.Collections.Generic.Dictionary<string, StringsTemplate>();
	/// <summary>
	/// Set to true at the start of the first Dic call. Entries go in with Add, which throws on a
	/// key already present, so resetting this flag to force a reload also requires emptying msData
	/// first.
	/// </summary>
	public static bool msIsInit = false;
	/// <summary>
	/// Builds a prefix from each argument followed by a colon, then returns the entries whose key
	/// plus a trailing colon starts with that prefix, in the dictionary's enumeration order. No key
	/// here contains a colon, so one argument returns at most one entry and two or more return an
	/// empty list. No arguments give an empty prefix, which matches every entry.
	/// </summary>
	public static System.Collections.Generic.List<StringsTemplate> Lis(params object[] keys)
	{
		Dic();
		string tempKey = string.Empty;
		foreach(object key in keys){
			// ToString is called on each argument, so numbers work too: Lis(1001) builds "1001:"
			// and finds the entry keyed "1001". A null argument throws here.
			tempKey += key.ToString() + ":";
		}
		System.Collections.Generic.List<StringsTemplate> list = new System.Collections.Generic.List<StringsTemplate>();
		foreach(System.Collections.Generic.KeyValuePair<string, StringsTemplate> kvp in msData){
			// The trailing colon on both sides keeps matches on whole segments. For example, the
			// prefix "Store_GetAll:" matches Store_GetAll but not Store_GetAll01 or
			// Store_GetAll02, because those differ from it at the thirteenth character.
			if((kvp.Key+":").StartsWith(tempKey)){
				list.Add(kvp.Value);
			}
		}
		return list;
	}
	/// <summary>
	/// Fills msData on the first call and returns it on every call. The language setting is read
	/// only then, so changing it later does not change the texts already loaded.
	/// </summary>
	public static System.Collections.Generic.Dictionary<string, StringsTemplate> Dic()
	{
		if(!msIsInit)
		{
			// The flag is raised before any entry is added. If an Add throws partway through,
			// later calls skip filling and return the partly filled table.
			msIsInit = true;
			
			// One variable is reused for every entry, but each block assigns a new object before
			// adding it, so no two keys share an instance.
			StringsTemplate item_0 = null;
			// Reads the language from the settings asset through the generic reader and lowercases
			// its string form, so the check below compares against lowercase text only.
			string language = TORVILOR.IScriptableObjectReader<TORVILOR.SettingReader, TORVILOR.SettingAsset>.ScriptableObject.Language.ToString().ToLower();
			// Only the exact string "chinese" selects the Chinese texts; every other value falls
			// through to the English block. For example, a value whose string form is "Chinese"
			// lowers to "chinese" and matches. A value such as "ChineseTraditional" lowers to
			// "chinesetraditional" and gets English.
			if(language == "chinese")
			{
	        {
	            // Both branches add the same 51 keys in the same order, so any key present in one
	            // language is present in the other. A new key must go into both blocks, or Tem
	            // returns null for it in one language.
	            item_0 = new StringsTemplate();
	            item_0.key = "but_mgame";	//String_ID
	            item_0.text = "更多游戏";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "word_info";	//String_ID
	            item_0.text = "信息";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Logo_game";	//String_ID
	            item_0.text = "游戏";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Logo_torvilor";	//String_ID
	            item_0.text = "艾可";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "giftcode";	//String_ID
	            item_0.text = "兑换码";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "giftcode_2";	//String_ID
	            item_0.text = "已兑换";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ach_board";	//String_ID
	            item_0.text = "任务奖励";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "appIcon";	//String_ID
	            item_0.text = "公主宠物城堡皇家小狗";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "but_achievement";	//String_ID
	            item_0.text = "成就";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "but_achievement_new";	//String_ID
	            item_0.text = "新";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Cong_board";	//String_ID
	            item_0.text = "恭喜你";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "contactUs";	//String_ID
	            item_0.text = "联系我们";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            // Get_free, ns_freeUnlock and ns_frame hold the same text within each language but
	            // remain separate keys, so editing one does not change the other two.
	            item_0 = new StringsTemplate();
	            item_0.key = "Get_free";	//String_ID
	            item_0.text = "免费获得";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "likeUs";	//String_ID
	            item_0.text = "关注我们";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "main_camera";	//String_ID
	            item_0.text = "秀";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            // main_new and but_achievement_new also hold identical text in both languages,
	            // again as separate keys.
	            item_0 = new StringsTemplate();
	            item_0.key = "main_new";	//String_ID
	            item_0.text = "新";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "photo_Share";	//String_ID
	            item_0.text = "分享";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "photo_Email";	//String_ID
	            item_0.text = "邮件";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "photo_Photos";	//String_ID
	            item_0.text = "照片";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_freeUnlock";	//String_ID
	            item_0.text = "免费获得";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "rateUs";	//String_ID
	            item_0.text = "为我们点赞";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            // For the StoreTemplate keys GetAll, Games, Items, Dresses and Dogs, the key here
	            // is "Store_" plus that key. The NoAds store entry has no Store_NoAds text; its
	            // text sits under Store_ads, the same string as that entry's Icon.
	            item_0.key = "Store_ads";	//String_ID
	            item_0.text = "去广告";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            // The space between the two characters is part of the stored text.
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_GetAll01";	//String_ID
	            item_0.text = "折 扣";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_GetAll02";	//String_ID
	            item_0.text = "购买完整版";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_GetAll";	//String_ID
	            item_0.text = "解锁全部游戏内容并移除广告";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Dresses";	//String_ID
	            item_0.text = "解锁所有服装和饰品";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Dogs";	//String_ID
	            item_0.text = "解锁所有的小狗";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Games";	//String_ID
	            item_0.text = "解锁所有小游戏及时间限制";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Items";	//String_ID
	            item_0.text = "解锁所有游戏道具";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_restore";	//String_ID
	            item_0.text = "恢复";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Selected";	//String_ID
	            item_0.text = "已购买";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            // word_ach has the same Chinese text as but_achievement, while the English block
	            // gives them different capitalisation, so the two keys are not interchangeable in
	            // English.
	            item_0 = new StringsTemplate();
	            item_0.key = "word_ach";	//String_ID
	            item_0.text = "成就";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "word_store";	//String_ID
	            item_0.text = "商店";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "word_tips";	//String_ID
	            item_0.text = "提示";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "achi_costume";	//String_ID
	            item_0.text = "只有完成这只小狗的成就才能获得它哦！";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_change";	//String_ID
	            item_0.text = "兑换";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_connecting";	//String_ID
	            // The trailing ellipsis is a single character in both languages, not three dots.
	            item_0.text = "连接中…";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_frame";	//String_ID
	            item_0.text = "免费获得";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_goonWatch";	//String_ID
	            item_0.text = "继续观看";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            // Keys that look numeric are still strings, and Tem(1001) and Tem("1001") both
	            // reach this entry because every argument goes through ToString.
	            item_0.key = "1001";	//String_ID
	            item_0.text = "需要累计观看完视频：";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "1002";	//String_ID
	            item_0.text = "永久获得这只小狗";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            // The magazine keys run 01 to 08 with a leading zero. Tem("magazine009_", 1) would
	            // build "magazine009_:1" and miss, so the whole key, such as "magazine009_01",
	            // must be passed as one argument.
	            item_0.key = "magazine009_01";	//String_ID
	            item_0.text = "艾可环球宠物";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_02";	//String_ID
	            item_0.text = "宠物汇";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_03";	//String_ID
	            item_0.text = "冬季宠物健康体操";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_04";	//String_ID
	            item_0.text = "小公主的家庭日";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_05";	//String_ID
	            item_0.text = "汪物语";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_06";	//String_ID
	            item_0.text = "汪星球电台";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_07";	//String_ID
	            item_0.text = "旅行片篇";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_08";	//String_ID
	            item_0.text = "萌宠日记";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "InvitationCar";	//String_ID
	            item_0.text = "邀请卡";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "InvitationDesc";	//String_ID
	            // The two CR LF pairs put a blank line between the greeting and the indented body,
	            // and the leading spaces before the body are kept as stored.
	            item_0.text = "尊敬的公主：\r\n\r\n       我们真诚地邀请您参加《艾可环球宠物》时尚杂志拍摄，欢迎您的光临。 ";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        
		}
		else {
			
	        {
	            // English block, used for every language value other than "chinese". Its keys must
	            // match the Chinese block in spelling and case, because the same key fetches the
	            // text whatever the language.
	            item_0 = new StringsTemplate();
	            item_0.key = "but_mgame";	//String_ID
	            item_0.text = "Torvilor Game";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "word_info";	//String_ID
	            item_0.text = "INFO";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Logo_game";	//String_ID
	            item_0.text = "Game";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Logo_torvilor";	//String_ID
	            item_0.text = "Torvilor";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "giftcode";	//String_ID
	            item_0.text = "CDKEY";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "giftcode_2";	//String_ID
	            item_0.text = "Has change";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ach_board";	//String_ID
	            item_0.text = "Rewards";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "appIcon";	//String_ID
	            item_0.text = "ROYAL PUPPY";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "but_achievement";	//String_ID
	            item_0.text = "Achievement";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "but_achievement_new";	//String_ID
	            item_0.text = "NEW";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Cong_board";	//String_ID
	            item_0.text = "Congratulations";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "contactUs";	//String_ID
	            item_0.text = "Contact Us";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Get_free";	//String_ID
	            item_0.text = "Get Free";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "likeUs";	//String_ID
	            item_0.text = "Like Us";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "main_camera";	//String_ID
	            item_0.text = "SHOW";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "main_new";	//String_ID
	            item_0.text = "NEW";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "photo_Share";	//String_ID
	            item_0.text = "Share";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "photo_Email";	//String_ID
	            item_0.text = "E-mail";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "photo_Photos";	//String_ID
	            item_0.text = "Photos";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_freeUnlock";	//String_ID
	            item_0.text = "Get Free";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "rateUs";	//String_ID
	            item_0.text = "Rate Us";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_ads";	//String_ID
	            item_0.text = "No Ads";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_GetAll01";	//String_ID
	            item_0.text = "Discount";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_GetAll02";	//String_ID
	            item_0.text = "Buy Full Version";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_GetAll";	//String_ID
	            item_0.text = "Unlock Everything & Remove Ads";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Dresses";	//String_ID
	            item_0.text = "Unlock All Costumes & Accessories";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Dogs";	//String_ID
	            item_0.text = "Unlock All Puppies";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            // The English store texts run much longer than the Chinese ones. Store_Games, for
	            // example, is twelve characters in Chinese and 44 in English.
	            item_0.key = "Store_Games";	//String_ID
	            item_0.text = "Unlock All Minigames & Remove the Time Limit";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Items";	//String_ID
	            item_0.text = "Unlock All Items";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_restore";	//String_ID
	            item_0.text = "Restore";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "Store_Selected";	//String_ID
	            // Several English texts here are stored in upper case, such as PURCHASED, STORE,
	            // TIPS and ACHIEVEMENT. The case comes from the text itself and is not applied by
	            // this class.
	            item_0.text = "PURCHASED";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "word_ach";	//String_ID
	            item_0.text = "ACHIEVEMENT";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "word_store";	//String_ID
	            item_0.text = "STORE";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "word_tips";	//String_ID
	            item_0.text = "TIPS";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "achi_costume";	//String_ID
	            item_0.text = "You will get the gift when you complete the achievements.";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_change";	//String_ID
	            item_0.text = "Get";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_connecting";	//String_ID
	            item_0.text = "Connecting…";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_frame";	//String_ID
	            item_0.text = "Get Free";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "ns_goonWatch";	//String_ID
	            item_0.text = "Watch Now";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "1001";	//String_ID
	            // Both language versions end with a colon and carry no count, so any number shown
	            // next to this text does not come from this entry.
	            item_0.text = "You need to watch the videos:";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "1002";	//String_ID
	            item_0.text = "Permanently get the puppy";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_01";	//String_ID
	            item_0.text = "Torvilor Pets";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            // In English, magazine009_02 and magazine009_03 each hold half of one phrase. In
	            // Chinese, 02 is a separate name and 03 alone carries the full title.
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_02";	//String_ID
	            item_0.text = "Work out";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_03";	//String_ID
	            item_0.text = "in Winter";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_04";	//String_ID
	            item_0.text = "Pet Life Radia";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_05";	//String_ID
	            item_0.text = "Pets";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_06";	//String_ID
	            item_0.text = "Gallery";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_07";	//String_ID
	            item_0.text = "Sweet Jounney";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "magazine009_08";	//String_ID
	            item_0.text = "Pet's Diary";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "InvitationCar";	//String_ID
	            item_0.text = "Invitation Card";	//内容
	            msData.Add(item_0.key, item_0);
	        }
	        {
	            item_0 = new StringsTemplate();
	            item_0.key = "InvitationDesc";	//String_ID
	            // The escaped quotes put the magazine name in double quotes inside the text. Only
	            // one CR LF pair follows the greeting here, unlike the two in the Chinese version.
	            item_0.text = "Dear princess: \r\n        It's our great honor to invite you to do a photo shoot for our magazine \"Torvilor Pets\". We're sincerely looking forward to seeing you here.";	//内容
	            msData.Add(item_0.key, item_0);
	        }
		}
		}
		// Returned whether or not this call did the filling. Callers get the live shared
		// dictionary, so adding or removing entries through it changes what Tem and Lis see.
		return msData;
	}
	/// <summary>
	/// Joins the arguments with colons and looks up exactly that key, returning null when it is
	/// absent. At least one argument is required: Tem() throws because keys[0] is read without a
	/// length check. Tem("Store_Dogs") returns that entry, while Tem("Store", "Dogs") looks up
	/// "Store:Dogs" and returns null.
	/// </summary>
	public static StringsTemplate Tem(params object[] keys)
	{
		Dic();
		// A null first argument throws here when ToString is called on it.
		System.Text.StringBuilder tempKey = new System.Text.StringBuilder(keys[0].ToString());
		if(keys.Length > 1){
			for(int i = 1;i < keys.Length;i++){
				// No colon goes before the first argument or after the last, unlike the prefix in
				// Lis, so Tem(a, b) asks for exactly "a:b".
				tempKey.Append(":").Append(keys[i].ToString());
			}
		}
		StringsTemplate item = null;
		if(msData.TryGetValue(tempKey.ToString(),out item)){
			return item;
		}
		// A missing key gives null rather than an exception, so callers have to check the result
		// before reading its text.
		return null;
	}
	#endregion
}
