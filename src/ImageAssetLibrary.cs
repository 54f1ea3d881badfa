using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds all Sprites from Resources/Image and finds them by name.
/// </summary>
public class ImageAssetLibrary : AssetLibrary
{
    [SerializeField]
    public Sprite[] Sprite_Library;

    public override void Init()
    {
        Sprite_Library = Resources.LoadAll<Sprite>("Image");
    }

    public override Sprite GetImage(string _Name)
    {
        for (int i = 0; i < Sprite_Library.Length; i++)
        {
            if (Sprite_Library[i].name == _Name)
            {
                return Sprite_Library[i];
            }
        }
        // Returns null for an unknown name.
        return null;
    }

    public override List<Sprite> GetImageList(string _title)
    {
        List<Sprite> List_Back = new List<Sprite>();
        int List_Index = 0;
        for (int i = 0; i < Sprite_Library.Length; i++)
        {
            // Frames are found as title_0, title_1, … in any load order; one missing index drops
            // every later frame, and an empty list means none found.
            if (Sprite_Library[i].name == _title + "_" + List_Index)
            {
                List_Back.Add(Sprite_Library[i]);
                List_Index++;
                // Scan again from the start for the next index.
                i = -1;
            }
        }
        return List_Back;
    }
}
