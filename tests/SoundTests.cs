/*
 * Checks the audio manager: a saved BGM_Status of 1 mutes only the BGM source at start, clips load
 * and play by name, and button and effect sounds are read back as names written to the console.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoundTests
{
    [Fact]
    public void Saved_Status_Mutes_Sources_And_Clips_Play_By_Name()
    {
        World.Clear();
        PlayerPrefs.SetInt("BGM_Status", 1);
        Scenes.Managers();
        World.Run(2);
        AudioManager Audio = World.Find<AudioManager>();
        Assert.True(Audio.BGM.mute);
        Assert.False(Audio.SE.mute);

        Audio.Set_BGM("BGM");
        Assert.Equal("BGM", Audio.BGM.clip.name);
        Assert.True(Audio.BGM.isPlaying);
        Audio.StopBGM();
        Assert.False(Audio.BGM.isPlaying);

        GameObject Go = Scenes.Make("Button");
        Button Btn = Go.AddComponent<Button>();
        Go.AddComponent<ButtonAudio>().AudioName = "Button";
        // One frame lets the new ButtonAudio start before the click.
        World.Run(1 / 60f);
        TextWriter Speaker = Console.Out;
        StringWriter Heard = new StringWriter();
        Console.SetOut(Heard);
        Btn.onClick.Invoke();
        Audio.Play_SE("BGM", 0.5f);
        // Output is restored before asserting so that a failure reports to the real console.
        Console.SetOut(Speaker);
        Assert.Equal("Button" + Environment.NewLine + "BGM" + Environment.NewLine, Heard.ToString());
    }
}
