/*
 * Runs the Logo scene and checks its timing: the mask fades out, the manager children switch on
 * one by one, and the mask fades back in. Then StartStory is requested and the BGM plays. A second
 * boot goes to Main.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BootTests
{
    [Fact]
    public void Logo_Switches_Managers_On_And_Goes_To_StartStory_On_A_New_Save_Then_To_Main()
    {
        List<string> Loaded = new List<string>();
        World.Clear();
        // Records each requested scene instead of building it.
        Host.LayOut = Loaded.Add;
        LogoControl Logo = Scenes.Logo();
        Transform Singleton = World.Find<SingletonController>().transform;

        World.Run(0.25f);
        Assert.False(Singleton.GetChild(0).gameObject.activeSelf);
        Assert.InRange(Logo.MaskImage.color.a, 0.7f, 0.8f);
        World.Run(0.25f);
        Assert.True(Singleton.GetChild(0).gameObject.activeSelf);
        Assert.False(Singleton.GetChild(1).gameObject.activeSelf);
        World.Run(0.2f);
        Assert.True(Singleton.GetChild(1).gameObject.activeSelf);
        Assert.False(Singleton.GetChild(2).gameObject.activeSelf);

        World.Run(2.3f);
        Assert.Equal(0, Logo.MaskImage.color.a);
        World.Run(2);
        Assert.InRange(Logo.MaskImage.color.a, 0.3f, 0.7f);
        Assert.Empty(Loaded);
        World.Run(1);
        Assert.Equal(new[] { "StartStory" }, Loaded);
        AudioSource BGM = World.Find<AudioManager>().BGM;
        Assert.True(BGM.isPlaying);
        Assert.Equal("BGM", BGM.clip.name);

        // Loaded still holds StartStory from the first boot, so the second boot is expected to add
        // only Main.
        World.Clear(true);
        Host.LayOut = Loaded.Add;
        Scenes.Logo();
        World.Run(6);
        Assert.Equal(new[] { "StartStory", "Main" }, Loaded);
        Assert.True(World.Find<AudioManager>().BGM.isPlaying);
    }
}
