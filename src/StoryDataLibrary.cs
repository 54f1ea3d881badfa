/*
 * Loads story scripts from the text library. Story_0, Story_1 and so on are each parsed by LitJson
 * as a list of StoryData, giving one StoryEvent per file in index order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

[System.Serializable]
public class StoryData
{
    public string BGM;
    public string SE;

    public string background;
    public string char_image;
    public string char_face;
    public int action;

    public string view;
    public string name;
    public string text;

    /// <summary>
    /// Choice A carries a label, two integer values and a jump value. Choice B has the same fields.
    /// </summary>
    public string SelectA;
    public int PointA;
    public int BeauA;

    public int JumpA;

    public string SelectB;
    public int PointB;
    public int BeauB;

    public int JumpB;
}

[System.Serializable]
public class StoryEvent
{
    [ArrayElementTitle("台詞")]
    public List<StoryData> StoryData_List;
}

public class StoryDataLibrary : DataLibraryClass
{
    [ArrayElementTitle("劇本")]
    public List<StoryEvent> Story_Event_List = new List<StoryEvent>();

    public override void Init()
    {
        AssetManager Asset_Manager = FindObjectOfType<AssetManager>();
        // Reads slot 2 of Library_Arr as the text library. That library's Init must already have
        // filled its array, since GetTextList reads it.
        List<TextAsset> TextAsset_List = Asset_Manager.Library_Arr[(int)AssetManager.LibraryType.Text].GetTextList("Story");
        for (int Story_Index = 0; Story_Index < TextAsset_List.Count; Story_Index++)
        {
            StoryEvent Data = new StoryEvent();
            string jsonString = TextAsset_List[Story_Index].text;
            Data.StoryData_List = JsonMapper.ToObject<List<StoryData>>(jsonString);

            // Appends without clearing, so a second Init call duplicates every event.
            Story_Event_List.Add(Data);
        }
    }
}
