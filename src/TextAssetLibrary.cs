using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds all TextAssets from Resources/TextAsset and finds them by name.
/// </summary>
public class TextAssetLibrary : AssetLibrary
{
    [SerializeField]
    public TextAsset[] TextAsset_Library;

    public override void Init()
    {
        TextAsset_Library = Resources.LoadAll<TextAsset>("TextAsset");
    }

    public override TextAsset GetText(string _Name)
    {
        for (int i = 0; i < TextAsset_Library.Length; i++)
        {
            if (TextAsset_Library[i].name == _Name)
            {
                return TextAsset_Library[i];
            }
        }
        // Returns null for an unknown name.
        return null;
    }

    public override List<TextAsset> GetTextList(string _title)
    {
        List<TextAsset> List_Back = new List<TextAsset>();
        int List_Index = 0;
        for (int i = 0; i < TextAsset_Library.Length; i++)
        {
            // Collects title_0, title_1, … in any load order; a missing index stops the sequence,
            // so an empty list means title_0 is absent.
            if (TextAsset_Library[i].name == _title + "_" + List_Index)
            {
                List_Back.Add(TextAsset_Library[i]);
                List_Index++;
                // Scan again from the start for the next index.
                i = -1;
            }
        }
        return List_Back;
    }
}
