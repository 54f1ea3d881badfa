/*
 * Checks that story texts load into two events with their lines, choices and jumps, that
 * StoryMassage keeps the given event itself, and that StoryController shows each picture before
 * loading its scene, keeping the singleton only for Main.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoryTests
{
    [Fact]
    public void Each_Story_Text_Becomes_One_Event_That_StoryMassage_Holds()
    {
        World.Boot();
        List<StoryEvent> Events = World.Find<StoryDataLibrary>().Story_Event_List;
        Assert.Equal(2, Events.Count);
        Assert.Equal("Once, a small creature woke up.", Events[0].StoryData_List[0].text);
        StoryData Choice = Events[1].StoryData_List[1];
        Assert.Equal("No", Choice.SelectB);
        Assert.Equal(1, Choice.JumpB);

        StoryMassage Massage = Scenes.Make("Massage").AddComponent<StoryMassage>();
        Massage.SetStory(Events[1]);
        // Same checks reference identity, not an equal copy.
        Assert.Same(Events[1], Massage.Story_Event);
    }

    [Fact]
    public void Next_Shows_Each_Picture_Then_Loads_The_Scene_And_Logo_Drops_The_Singleton()
    {
        List<string> Loaded = new List<string>();
        foreach (string Scene in new[] { "Main", "Logo" })
        {
            World.Boot();
            // Set after Boot, whose Clear resets LayOut to null, so scene loads land in the list.
            Host.LayOut = Loaded.Add;
            StoryController Story = Scenes.StartStory();
            Story.SceneNmae = Scene;
            World.Run(1 / 60f);
            Assert.Equal("Story_Pic_0", Story.Pic.sprite.name);
            Story.Next();
            Assert.Equal("Story_Pic_1", Story.Pic.sprite.name);
            World.Run(1 / 60f);
            // Two pictures have been shown, yet nothing loads until Next passes the last one.
            Assert.Empty(Loaded);
            Story.Next();
            World.Run(1 / 60f);
            Assert.Equal(new[] { Scene }, Loaded);
            Assert.Equal(Scene == "Main", World.Find<SingletonController>() != null);
            Loaded.Clear();
        }
    }
}
