/*
 * Runs the save path through the shared test world: an empty-prefs boot must write default player
 * data and report a first run, a boot that keeps prefs must reload changes, and a replay flag must
 * reset both data and prefs. The other tests trace experience, auto-level buying and items into
 * the save, and check the level target cap.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void A_New_Save_Is_Made_Then_Read_Back_And_Replay_Wipes_The_Prefs()
    {
        World.Boot();
        Assert.True(World.Find<GameManager>().IsFirst);
        Assert.StartsWith("{\"Player\":{\"Level\":0,", PlayerPrefs.GetString("PlayerData"));
        World.Find<PlayerDataLibrary>().Player_Data.ItemNum = 3;
        PlayerPrefs.SetInt("BGM_Status", 1);
        Application.Quit();

        World.Boot(true);
        Assert.False(World.Find<GameManager>().IsFirst);
        Assert.Equal(3, World.Find<PlayerDataLibrary>().Player_Data.ItemNum);

        World.Clear(true);
        // Child 2 holds the data library; the flag is set before Run so the library sees it when
        // starting.
        Scenes.Managers().transform.GetChild(2).GetComponent<PlayerDataLibrary>().IsReplay = true;
        World.Run(2);
        Assert.True(World.Find<GameManager>().IsFirst);
        Assert.Equal(0, World.Find<PlayerDataLibrary>().Player_Data.ItemNum);
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Status"));
    }

    [Fact]
    public void Exp_Levels_Up_And_Auto_Level_Is_Bought_Or_Given_And_Saved()
    {
        World.Boot();
        PlayerDataLibrary Data = World.Find<PlayerDataLibrary>();
        Data.AutoLevelExp_Library = new[] { 100, 200, 300 };
        PartsInfo Player = Data.Player_Data.Player;
        Player.AddExp(299);
        Assert.Equal(0, Player.Level);
        Player.AddExp(1);
        Assert.Equal(1, Player.Level);
        Assert.Equal(900, Player.Target_Exp);

        Player.Exp = 150;
        Assert.True(Data.CanLevelUP());
        Data.AutoLevelUp();
        // The first table cost is 100, so 150 leaves 50, and the next cost of 200 is out of reach.
        Assert.Equal(50, Player.Exp);
        Assert.False(Data.CanLevelUP());
        // This ad moves AutoLevel from 1 to 2, the last index, whose cost of 300 still exceeds 50.
        Data.Ads_AutoLevelUp();
        // At the last index an ad gives nothing more, so CanLevelUP still has a cost to read.
        Data.Ads_AutoLevelUp();
        Assert.False(Data.CanLevelUP());
        Data.GetItem();
        Data.GetItem();
        Data.UesItem();

        Data.Player_Data = null;
        Data.SetPlayerData();
        Assert.Equal(2, Data.Player_Data.AutoLevel);
        Assert.Equal(1, Data.Player_Data.ItemNum);
        Assert.Equal(1, Data.Player_Data.Player.Level);
    }

    [Fact]
    public void Levels_Past_The_Table_Keep_8000()
    {
        PartsInfo Player = new PartsInfo();
        for (int i = 0; i < 10; i++)
        {
            // Each call adds exactly the current target, so each call gives one level.
            Player.AddExp(Player.Target_Exp);
        }
        Assert.Equal(10, Player.Level);
        Assert.Equal(8000, Player.Target_Exp);
    }
}
