using TORVILOR;
using Xunit;

public class TableTests
{
    [Fact]
    public void StoreTableFindsItemsByKeyAndPrefix()
    {
        // Tem looks up one entry by exact key and returns null for a key it lacks.
        Assert.Equal("lb20151103ppprpgetpuppiescn", StoreTemplate.Tem("Dogs").IapId);
        Assert.Null(StoreTemplate.Tem("Nope"));
        // With no argument, Lis returns every entry; with one, only the entries matching that
        // prefix.
        Assert.Equal(6, StoreTemplate.Lis().Count);
        Assert.Equal("Store_Get All Games", Assert.Single(StoreTemplate.Lis("Games")).Icon);
    }

    [Theory]
    [InlineData(null, "更多游戏")]
    [InlineData(SettingAsset.LanguageType.English, "Torvilor Game")]
    public void StringsTableIsInTheLanguageOfTheSettings(SettingAsset.LanguageType? language, string text)
    {
        SettingAsset setting = IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject;
        SettingAsset.LanguageType shipped = setting.Language;
        try
        {
            // A null language keeps the shipped setting.
            setting.Language = language ?? shipped;
            // Clearing the data and the init flag makes the next lookup reload the table in the
            // language just set.
            StringsTemplate.msData.Clear();
            StringsTemplate.msIsInit = false;
            Assert.Equal(text, StringsTemplate.Tem("but_mgame").text);
            Assert.Single(StringsTemplate.Lis("1001"));
        }
        finally
        {
            // Restored and cleared again, so later tests reload the table in the shipped language.
            setting.Language = shipped;
            StringsTemplate.msData.Clear();
            StringsTemplate.msIsInit = false;
        }
    }

    [Fact]
    public void NextStageTakesOverAtTheNextUpdate()
    {
        System.Collections.Generic.List<string> calls = new System.Collections.Generic.List<string>();
        StagePerformer performer = new StagePerformer();
        foreach (string name in new[] { "A", "B" })
            performer.Add(name, s => calls.Add("enter " + name + " " + s.TickTime), s => calls.Add("update " + name + " " + s.TickTime), s => calls.Add("exit " + name));
        performer.Update(1f);
        performer.SetNextStage("A");
        Assert.Empty(calls);
        performer.Update(1f);
        performer.Update(0.5f);
        performer.SetNextStage("B");
        performer.Update(2f);
        // SetNextStage only queues the stage. The next Update exits the old stage, enters the new
        // one at TickTime 0 and updates it without adding that frame's delta. Later updates add
        // theirs: 0 + 0.5 = 0.5.
        Assert.Equal(new[] { "enter A 0", "update A 0", "update A 0.5", "exit A", "enter B 0", "update B 0" }, calls);
    }
}
