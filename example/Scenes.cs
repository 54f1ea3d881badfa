/*
 * Builds each scene's objects by hand, with the fields a scene file would hold. Make creates a
 * named object under an optional parent, and each scene method attaches components and fills the
 * fields they read. LayOut picks the method by scene name; the host calls it after a scene load.
 * Only Logo builds the managers, so StartStory and Main expect them to exist from an earlier Logo.
 * For example, StartStory looks up the image library with FindObjectOfType.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out each scene's objects as the scene holds them, with the fields the inspector would set.
/// </summary>
public static class Scenes
{
    public static GameObject Make(string _Name, Transform _Parent = null, bool _Active = true)
    {
        GameObject Go = new GameObject(_Name);
        // The parent is set before SetActive so that activeInHierarchy, and with it Awake, takes
        // the parent's state into account.
        Go.transform.SetParent(_Parent);
        // An inactive object's components get no Awake when added; they wake only once it is
        // switched on.
        Go.SetActive(_Active);
        return Go;
    }

    public static void LayOut(string _Scene)
    {
        // A scene name matching none of the three lays out nothing.
        if (_Scene == "Logo")
        {
            Logo();
        }
        else if (_Scene == "StartStory")
        {
            StartStory();
        }
        else if (_Scene == "Main")
        {
            Main_Scene();
        }
    }

    /// <summary>
    /// The SingletonController, whose children switch on in the order the managers need each other.
    /// </summary>
    public static SingletonController Managers()
    {
        GameObject Singleton = Make("SingletonController");
        // The children start inactive so the SingletonController can switch them on one at a time.
        // Their order fixes the child indexes the boot test checks: GameManager, AssetManager,
        // LocalDataManager, AudioManager, VungleAdsControl.
        Make("GameManager", Singleton.transform, false).AddComponent<GameManager>();

        GameObject Assets = Make("AssetManager", Singleton.transform, false);
        // The array order must match AssetManager.LibraryType, since callers index it by that
        // enum.
        Assets.AddComponent<AssetManager>().Library_Arr = new AssetLibrary[]
        {
            Assets.AddComponent<ImageAssetLibrary>(), Assets.AddComponent<AudioAssetLibrary>(), Assets.AddComponent<TextAssetLibrary>()
        };

        GameObject Data = Make("LocalDataManager", Singleton.transform, false);
        Data.AddComponent<LocalDataManager>().DataLibrary_Arr = new DataLibraryClass[]
        {
            Data.AddComponent<PlayerDataLibrary>(), Data.AddComponent<StoryDataLibrary>()
        };

        GameObject Audio = Make("AudioManager", Singleton.transform, false);
        AudioManager Audio_Manager = Audio.AddComponent<AudioManager>();
        // Both sources sit on one object, so GetComponent<AudioSource> would give only the first;
        // each is wired by field instead.
        Audio_Manager.BGM = Audio.AddComponent<AudioSource>();
        Audio_Manager.SE = Audio.AddComponent<AudioSource>();

        Make("VungleAdsControl", Singleton.transform, false).AddComponent<VungleAdsControl>();
        // Added last and on an active root, so it wakes at once with all five children already in
        // place.
        return Singleton.AddComponent<SingletonController>();
    }

    public static LogoControl Logo()
    {
        Managers();
        LogoControl Logo_Control = Make("LogoControl").AddComponent<LogoControl>();
        Logo_Control.MaskImage = Make("Mask", Logo_Control.transform).AddComponent<Image>();
        return Logo_Control;
    }

    public static StoryController StartStory()
    {
        StoryController Story = Make("StoryController").AddComponent<StoryController>();
        Story.Pic = Make("Pic", Story.transform).AddComponent<Image>();
        // FindObjectOfType skips inactive objects, so this gives null unless the asset manager has
        // been switched on.
        ImageAssetLibrary Images = Object.FindObjectOfType<ImageAssetLibrary>();
        Story.Spirte_Arr = new Sprite[] { Images.GetImage("Story_Pic_0"), Images.GetImage("Story_Pic_1") };
        // SceneNmae is the scene loaded once the story ends.
        Story.SceneNmae = "Main";
        return Story;
    }

    public static PlayerMoveController Main_Scene()
    {
        Make("FPSDisplay").AddComponent<FPSDisplay>();
        GameObject Character = Make("Character");
        Character.AddComponent<SpriteRenderer>();
        PlayerMoveController Move = Character.AddComponent<PlayerMoveController>();
        Move.Anim = Character.AddComponent<PlayerAnimator>();
        // Bounds for the character's random targets: x from -2 to 2, y from -3 to 0.
        Move.RangeX = new Vector2(-2, 2);
        Move.RangeY = new Vector2(-3, 0);
        return Move;
    }
}
