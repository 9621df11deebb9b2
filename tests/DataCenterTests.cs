/*
 * Tests DIG01_DataCenter's save and load against the ES3 file, which GameTest deletes before each
 * test. The tests cover a round trip of the chapter flags and NewOpen, a reset of the save, and a
 * load from a file that lacks most keys. Each data center is a bare component on a new GameObject,
 * with no scene or step run.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DataCenterTests : GameTest
{
    static DIG01_DataCenter NewDataCenter() => new GameObject().AddComponent<DIG01_DataCenter>();

    [Fact]
    public void SavedFlagsComeBackFromTheFile()
    {
        var saved = NewDataCenter();
        saved.CreateNewData();
        saved.ChapterFlg_3 = true;
        saved.NewOpen = 3;
        saved.DataCenter_Save(saved.gameObject);

        var loaded = NewDataCenter();
        loaded.DataCenter_Load(loaded.gameObject);

        // Chapter 1 comes back open without being set in this test, which shows that CreateNewData
        // leaves it open.
        Assert.Equal(new[] { true, false, true, false, false, false, false },
            new[] { loaded.ChapterFlg_1, loaded.ChapterFlg_2, loaded.ChapterFlg_3, loaded.ChapterFlg_4, loaded.ChapterFlg_5, loaded.ChapterFlg_6, loaded.ChapterFlg_7 });
        Assert.Equal(3, loaded.NewOpen);
    }

    [Fact]
    public void SaveInitializeLeavesChapterOneOpenOnly()
    {
        // With all seven chapters open and NewOpen at 8, every value the reset must change starts
        // out different.
        Save(7, 8);
        NewDataCenter().DataCenter_SaveInitialize();

        Assert.True(ES3.Load<bool>("ChapterFlg_1"));
        for (var n = 2; n <= 7; n++) Assert.False(ES3.Load<bool>("ChapterFlg_" + n));
        Assert.Equal(0, ES3.Load<int>("NewOpen"));
    }

    [Fact]
    public void LoadOfASaveWithoutItsKeysThrows()
    {
        // The file holds only chapter 1's flag, so loading any other key throws
        // KeyNotFoundException from ES3.Load.
        ES3.Save("ChapterFlg_1", true);
        var dataCenter = NewDataCenter();
        Assert.Throws<KeyNotFoundException>(() => dataCenter.DataCenter_Load(dataCenter.gameObject));
    }
}
