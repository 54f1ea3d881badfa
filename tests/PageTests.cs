/*
 * Builds a canvas with a PageController, an inactive mask and five pages, each an inactive
 * PageClass holding an inactive info child. It checks that a page scales up over six 0.02 s fixed
 * steps before its info switches on with fresh data, and closes the same way. An unknown name
 * shows only the mask, and the setting, test and thanks pages do their work. xUnit makes a new
 * instance for each test, so each test gets a fresh world from the constructor.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PageTests
{
    PageController Pages;
    SettingPageInfo Setting;
    TestPageInfo Test;

    /// <summary>
    /// The canvas as the Main scene holds it: the mask, and the pages in the order the names need.
    /// </summary>
    public PageTests()
    {
        World.Clear();
        Pages = Scenes.Make("Canvas").AddComponent<PageController>();
        Pages.Mask = Scenes.Make("Mask", Pages.transform, false);
        // Starts empty so that Page can append each page in turn.
        Pages.Page_Arr = new PageClass[0];
        // The page order is Setting, Thanks, Thanks, Test, Thanks. The tests expect the name Test
        // to open index 3 and the name Thanks to open index 4, so the Thanks pages at 1 and 2 only
        // pad the indexes.
        Setting = Page<SettingPageInfo>();
        Setting.RemoveAds_Button = Scenes.Make("RemoveAds", Setting.transform).AddComponent<Button>();
        Setting.RemoveAds_Button.image = Setting.RemoveAds_Button.gameObject.AddComponent<Image>();
        Setting.IsBuy_Image = new Sprite { name = "IsBuy" };
        Page<ThanksPageInfo>();
        Page<ThanksPageInfo>();
        Test = Page<TestPageInfo>();
        Test.Click_Controller = Scenes.Make("ClickController").AddComponent<ClickController>();
        Test.Click_Controller.Click_Status.Speed = 2.5f;
        Test.Click_Controller.Value = 3;
        Test.SpeedTxt = Scenes.Make("Speed", Test.transform).AddComponent<InputField>();
        Test.ValueTxt = Scenes.Make("Value", Test.transform).AddComponent<InputField>();
        Page<ThanksPageInfo>();
    }

    T Page<T>() where T : PageInfo, new()
    {
        // Page and info start inactive, so neither wakes until the controller switches it on.
        PageClass Page = Scenes.Make(typeof(T).Name, Pages.transform, false).AddComponent<PageClass>();
        Page.Page_Info = Scenes.Make("Info", Page.transform, false).AddComponent<T>();
        Pages.Page_Arr = Pages.Page_Arr.Append(Page).ToArray();
        return (T)Page.Page_Info;
    }

    static void FixedSteps(int _Count)
    {
        for (int i = 0; i < _Count; i++)
        {
            // Each 0.02 s frame gives exactly one FixedUpdate: the fixed clock reaches 0.02, runs
            // one step and returns to 0.
            Host.Frame(0.02f);
        }
    }

    [Fact]
    public void A_Page_Grows_In_Six_Fixed_Steps_Then_Shows_Fresh_Data_And_Closes_The_Same_Way()
    {
        Pages.OpenPage("Test");
        PageClass Page = Pages.Page_Arr[3];
        Assert.True(Pages.Mask.activeSelf);
        FixedSteps(5);
        // Fits a rise of 0.125 per fixed step, reaching 1 on the sixth.
        Assert.Equal(0.875f, Page.transform.localScale.x, 3);
        // The info child stays off until the page reaches full size.
        Assert.False(Test.gameObject.activeSelf);
        FixedSteps(1);
        Assert.Equal(1f, Page.transform.localScale.x);
        Assert.True(Test.gameObject.activeSelf);
        // The fields show the controller's values as of opening: speed 2.5 and value 3.
        Assert.Equal("2.5", Test.SpeedTxt.text);
        Assert.Equal("3", Test.ValueTxt.text);

        Pages.ClosePage("Test");
        // The mask hides at once on close, while the page takes six steps to go.
        Assert.False(Pages.Mask.activeSelf);
        FixedSteps(5);
        Assert.True(Page.gameObject.activeSelf);
        FixedSteps(1);
        Assert.False(Page.gameObject.activeSelf);
        Assert.False(Test.gameObject.activeSelf);
    }

    [Fact]
    public void An_Unknown_Page_Name_Shows_The_Mask_And_Opens_No_Page()
    {
        Pages.OpenPage("Shop");
        FixedSteps(6);
        Assert.True(Pages.Mask.activeSelf);
        // No page is switched on for a name that matches none.
        Assert.All(Pages.Page_Arr, Page => Assert.False(Page.gameObject.activeSelf));
    }

    [Fact]
    public void Remove_Ads_Button_Stays_Active_While_Ads_Are_Not_Removed()
    {
        Pages.OpenPage("Setting");
        FixedSteps(6);
        Assert.True(Setting.gameObject.activeSelf);
        Assert.True(Setting.RemoveAds_Button.interactable);
        // While ads remain, the IsBuy sprite is not put on the button.
        Assert.Null(Setting.RemoveAds_Button.image.sprite);
    }

    [Fact]
    public void Test_Page_Edits_Click_Speed_Value_And_Buff_Mode()
    {
        Pages.OpenPage("Test");
        FixedSteps(6);
        // SetSpeed and SetValue read the input fields, so each field's text is set first.
        Test.SpeedTxt.text = "4.5";
        Test.SetSpeed();
        Test.ValueTxt.text = "7";
        Test.SetValue();
        Assert.Equal(4.5f, Test.Click_Controller.Click_Status.Speed);
        Assert.Equal(7, Test.Click_Controller.Value);
        Test.SetModeC();
        // Modes A, B and C map to 0, 1 and 2.
        Assert.Equal(2, Test.Click_Controller.Click_Status.Buff_Mode);
        Test.SetModeB();
        Assert.Equal(1, Test.Click_Controller.Click_Status.Buff_Mode);
        Test.SetModeA();
        Assert.Equal(0, Test.Click_Controller.Click_Status.Buff_Mode);
    }

    [Fact]
    public void Thanks_Page_Opens_And_Closes()
    {
        PageClass Thanks = Pages.Page_Arr[4];
        Pages.OpenPage("Thanks");
        FixedSteps(6);
        Assert.True(Thanks.Page_Info.gameObject.activeSelf);
        Pages.ClosePage("Thanks");
        FixedSteps(6);
        Assert.False(Thanks.gameObject.activeSelf);
    }
}
