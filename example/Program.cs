// The example plays Unity's part: it lays out each scene, runs frames of 1/60 s, taps Next in the
// story as a player would, and prints what a player would see and hear. It quits after a few
// seconds of the Main scene, so that the progress is saved.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        string Scene = "Logo";
        int Scene_Frame = 0;
        Host.LayOut = _Scene =>
        {
            Scene = _Scene;
            Scene_Frame = 0;
            Console.WriteLine("Scene: " + _Scene);
            Scenes.LayOut(_Scene);
        };
        Console.WriteLine("Scene: Logo");
        Scenes.Logo();

        bool BGM_Shown = false;
        Sprite Shown_Pic = null;
        while (!(Scene == "Main" && Scene_Frame == 8 * 60) && Time.time < 60)
        {
            Host.Frame(1 / 60f);
            Scene_Frame++;
            AudioManager Audio_Manager = UnityEngine.Object.FindObjectOfType<AudioManager>();
            if (!BGM_Shown && Audio_Manager != null && Audio_Manager.BGM.isPlaying)
            {
                BGM_Shown = true;
                Console.WriteLine("BGM playing: " + Audio_Manager.BGM.clip.name);
            }
            StoryController Story = UnityEngine.Object.FindObjectOfType<StoryController>();
            if (Story != null && Story.Pic.sprite != Shown_Pic)
            {
                Shown_Pic = Story.Pic.sprite;
                Console.WriteLine("Story picture: " + Shown_Pic.name);
            }
            if (Story != null && Scene_Frame % 60 == 0)
            {
                Console.WriteLine("Tap: Next");
                Story.Next();
            }
            PlayerAnimator Anim = UnityEngine.Object.FindObjectOfType<PlayerAnimator>();
            if (Anim != null && Scene_Frame % 60 == 0)
            {
                Console.WriteLine("Character: " + Anim.Anim_Status + ", " + Anim.GetComponent<SpriteRenderer>().sprite.name
                    + " at " + Anim.transform.position);
            }
            if (Scene == "Main" && Scene_Frame == 60)
            {
                Console.WriteLine("FPS: " + GUI.LastLabel);
            }
        }
        Console.WriteLine("Quit");
        Application.Quit();
    }
}
