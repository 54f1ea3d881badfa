/*
 * Keeps player progress in a PlayerData object, stored as JSON under one PlayerPrefs key through
 * LitJson. Init can wipe all PlayerPrefs first, then loads the saved data or creates fresh data
 * and marks the game as a first run. Item and auto-level changes save immediately. Focus, pause
 * and quit events save again.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

[System.Serializable]
public class PlayerData
{
    public PartsInfo Player = new PartsInfo();
    public int ItemNum;
    public int AutoLevel;
}

[System.Serializable]
public class PartsInfo
{
    public int Level;
    public int Exp;
    public int Target_Exp;
    /// <summary>
    /// Exp needed to leave each level: level 0 needs 300 and level 8 needs 8000.
    /// </summary>
    public int[] PlayerExp_Library = new int[] { 300, 900, 1600, 2500, 3600, 4500, 5600, 6800, 8000 };
    public PartsInfo()
    {
        ResetCost();
    }

    public void AddExp(int _Value)
    {
        Exp += _Value;
        // Overflow past the target is dropped. With a target of 300, adding 350 sets Exp to 0, not
        // 50, and only one level is gained.
        if (Exp >= Target_Exp)
        {
            Exp = 0;
            Level++;
            ResetCost();
        }
    }

    public void ResetCost()
    {
        // At level 9 or above there is no table entry, so Target_Exp keeps its previous value.
        if (Level < PlayerExp_Library.Length)
        {
            Target_Exp = PlayerExp_Library[Level];
        }
    }
}
public class PlayerDataLibrary : DataLibraryClass
{
    public bool IsReplay;
    public PlayerData Player_Data;
    public int[] AutoValue_Library;
    public float[] AutoSpeed_Library;
    public int[] AutoLevelExp_Library;
    public override void Init()
    {
        if (IsReplay)
        {
            // Clears every PlayerPrefs key, including the mute and ad settings, not only player
            // data.
            PlayerPrefs.DeleteAll();
        }
        SetPlayerData();
    }

    public void CreatPlayerData()
    {
        FindObjectOfType<GameManager>().IsFirst = true;
        Player_Data = new PlayerData();
        Player_Data.Player.Level = 0;
        SavePlayerData();
    }

    public void SetPlayerData()
    {
        string jsonString = PlayerPrefs.GetString("PlayerData");
        // A missing key reads as an empty string, which leads to creating new data.
        if (jsonString.Length > 0)
        {
            Player_Data = JsonMapper.ToObject<PlayerData>(jsonString);
        }
        else
        {
            CreatPlayerData();
        }
    }

    public bool CanLevelUP()
    {
        // Compares the player's Exp with the cost of the current AutoLevel entry.
        return Player_Data.Player.Exp >= AutoLevelExp_Library[Player_Data.AutoLevel] ? true : false;
    }

    /// <summary>
    /// The raise is refused once AutoLevel reaches the last index of AutoLevelExp_Library.
    /// </summary>
    public void Ads_AutoLevelUp()
    {
        // Ad rewards raise AutoLevel for free, up to the last index of AutoLevelExp_Library.
        if (Player_Data.AutoLevel < AutoLevelExp_Library.Length - 1)
        {
            Player_Data.AutoLevel++;
            SavePlayerData();
        }
    }

    public void AutoLevelUp()
    {
        // Makes no check of its own. CanLevelUP holds the Exp condition for this upgrade.
        Player_Data.Player.Exp -= AutoLevelExp_Library[Player_Data.AutoLevel];
        Player_Data.AutoLevel++;

        SavePlayerData();
    }

    public void GetItem()
    {
        Player_Data.ItemNum++;
        SavePlayerData();
    }

    public void UesItem()
    {
        Player_Data.ItemNum--;
        SavePlayerData();
    }

    public void SavePlayerData()
    {
        string SaveData = JsonMapper.ToJson(Player_Data);
        PlayerPrefs.SetString("PlayerData", SaveData);
    }

    void OnApplicationFocus(bool hasFocus)
    {
        SavePlayerData();

    }
    void OnApplicationPause(bool pauseStatus)
    {
        SavePlayerData();
    }
    void OnApplicationQuit()
    {
        SavePlayerData();
    }
}
