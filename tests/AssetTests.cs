/*
 * Checks the asset libraries. The first test loads the Resources folder through the booted
 * managers and finds assets by name and by numbered series. The second fills libraries by hand,
 * out of order, to show that a series is gathered from _0 upward and ends at the first missing
 * number.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AssetTests
{
    [Fact]
    public void Libraries_Load_Every_Resource_And_Find_It_By_Name_And_Sequence()
    {
        World.Boot();
        AssetLibrary[] Libraries = World.Find<AssetManager>().Library_Arr;
        // Indexed by LibraryType, so this relies on Library_Arr following the enum's order.
        AssetLibrary Images = Libraries[(int)AssetManager.LibraryType.Image];
        AssetLibrary Audio = Libraries[(int)AssetManager.LibraryType.Audio];
        AssetLibrary Texts = Libraries[(int)AssetManager.LibraryType.Text];

        Assert.Equal(12, ((ImageAssetLibrary)Images).Sprite_Library.Length);
        Assert.Equal("Lv8_Hit_1", Images.GetImage("Lv8_Hit_1").name);
        // A name with no asset gives null rather than throwing.
        Assert.Null(Images.GetImage("Lv9_Hit_0"));
        Assert.Equal(new[] { "Lv0_Walk_0", "Lv0_Walk_1" }, Images.GetImageList("Lv0_Walk").Select(Each => Each.name));
        Assert.Equal("Button", Audio.GetAudio("Button").name);
        Assert.Null(Audio.GetAudio("Applause"));
        Assert.Contains("Where am I?", Texts.GetText("Story_1").text);
        Assert.Null(Texts.GetText("Story_9"));
        Assert.Equal(new[] { "Story_0", "Story_1" }, Texts.GetTextList("Story").Select(Each => Each.name));
    }

    [Fact]
    public void A_Title_Sequence_Is_Found_In_Any_Order_And_Stops_At_A_Gap()
    {
        ImageAssetLibrary Images = Scenes.Make("Images").AddComponent<ImageAssetLibrary>();
        // Lv1_Hit_2 is absent, so Lv1_Hit_3 is expected to be left out of the series.
        Images.Sprite_Library = new[] { new Sprite { name = "Lv1_Hit_1" }, new Sprite { name = "Lv1_Hit_0" }, new Sprite { name = "Lv1_Hit_3" } };
        AudioAssetLibrary Audio = Scenes.Make("Audio").AddComponent<AudioAssetLibrary>();
        Audio.Audio_Library = new[] { new AudioClip { name = "Tap_1" }, new AudioClip { name = "Tap_0" } };
        TextAssetLibrary Texts = Scenes.Make("Texts").AddComponent<TextAssetLibrary>();
        // Loaded in name order, Story_10 comes before Story_2.
        Texts.TextAsset_Library = Enumerable.Range(0, 11).Select(i => new TextAsset { name = "Story_" + i }).OrderBy(Each => Each.name, System.StringComparer.Ordinal).ToArray();

        Assert.Equal(new[] { "Lv1_Hit_0", "Lv1_Hit_1" }, Images.GetImageList("Lv1_Hit").Select(Each => Each.name));
        Assert.Equal(new[] { "Tap_0", "Tap_1" }, Audio.GetAudioList("Tap").Select(Each => Each.name));
        // The expected series runs 0 to 10 in number order, although the array holds Story_10
        // before Story_2. So lookup goes by number, not by position.
        Assert.Equal(Enumerable.Range(0, 11).Select(i => "Story_" + i), Texts.GetTextList("Story").Select(Each => Each.name));
    }
}
