/*
 * Checks the Main scene's character: which level's frames the animator picks, the timing of walk
 * and hit, the rest-then-wander loop, the speed of Run and the FPS text. Character boots the
 * managers, builds the Main scene and runs one frame so that Start has run. Frames steps single
 * 1/60 s frames and records the sprite shown after each.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CharacterTests
{
    static PlayerAnimator Character()
    {
        World.Boot();
        PlayerAnimator Anim = Scenes.Main_Scene().Anim;
        World.Run(1 / 60f);
        return Anim;
    }

    static List<string> Frames(PlayerAnimator _Anim, int _Count)
    {
        List<string> Shown = new List<string>();
        for (int i = 0; i < _Count; i++)
        {
            Host.Frame(1 / 60f);
            Shown.Add(_Anim.GetComponent<SpriteRenderer>().sprite.name);
        }
        return Shown;
    }

    [Fact]
    public void Frames_Follow_The_Saved_Level_And_Walk_Loops()
    {
        PlayerAnimator Anim = Character();
        Assert.Equal(new[] { "Lv0_Idle_0", "Lv0_Idle_1" }, Anim.IdleAnim.Select(Each => Each.name));
        Anim.Walk();
        // At 60 frames a second, each walk sprite is expected to hold for two or three frames,
        // with the walk looping back to _0.
        Assert.Equal(new[] { "Lv0_Walk_0", "Lv0_Walk_0", "Lv0_Walk_0", "Lv0_Walk_1", "Lv0_Walk_1", "Lv0_Walk_0", "Lv0_Walk_0", "Lv0_Walk_1" },
            Frames(Anim, 8));
        Assert.Equal(PlayerAnimator.AnimStatus.Walk, Anim.Anim_Status);
    }

    [Fact]
    public void Missing_Level_Frames_Fall_Back_To_Lv8_And_Hit_Plays_Once_Then_Idles()
    {
        PlayerAnimator Anim = Character();
        // The saved level is 0 and no Lv0 hit frames exist, so the hit frames come from Lv8.
        Assert.Equal(new[] { "Lv8_Hit_0", "Lv8_Hit_1" }, Anim.HitAnim.Select(Each => Each.name));
        Anim.Hit();
        Assert.Equal("Lv8_Hit_0", Frames(Anim, 1)[0]);
        // Four frames later the hit has ended, idle frame 0 shows and the status is back to Idle.
        Assert.Equal("Lv0_Idle_0", Frames(Anim, 4)[3]);
        Assert.Equal(PlayerAnimator.AnimStatus.Idle, Anim.Anim_Status);

        // Level 3 has no frames of any kind, so idle and walk also fall back to Lv8.
        World.Find<PlayerDataLibrary>().Player_Data.Player.Level = 3;
        Anim.SetData();
        Assert.Equal("Lv8_Idle_0", Anim.IdleAnim[0].name);
        Assert.Equal("Lv8_Walk_1", Anim.WalkAnim[1].name);
    }

    [Fact]
    public void Character_Rests_Three_Seconds_Then_Walks_To_A_Random_Point_In_Range()
    {
        PlayerMoveController Move = Character().GetComponent<PlayerMoveController>();
        // Still Idle at 2.9 s and walking at 3.0 s: the rest lasts three seconds.
        World.Run(2.9f);
        Assert.Equal(PlayerAnimator.AnimStatus.Idle, Move.Anim.Anim_Status);
        World.Run(0.1f);
        Assert.Equal(PlayerAnimator.AnimStatus.Walk, Move.Anim.Anim_Status);
        Vector3 Target = Move.TargetPos;
        Assert.InRange(Target.x, -2, 2);
        Assert.InRange(Target.y, -3, 0);
        // z is y divided by 10, so a target with y in [-3, 0] gets z in [-0.3, 0].
        Assert.Equal(Target.y / 10, Target.z);
        // The sprite faces its target by flipping localScale.x: -1 when the target lies right of x
        // = 0, else 1.
        Assert.Equal(Target.x > 0 ? -1 : 1, Move.transform.localScale.x);
        Vector3 Start = Move.transform.position;
        Host.Frame(1 / 60f);
        Assert.Equal(0.00025f, Vector3.Distance(Start, Move.transform.position), 6);

        // Capped at 30 s of frames so that a walk that never ends fails the test instead of
        // hanging it.
        for (int i = 0; i < 60 * 30 && Move.Anim.Anim_Status == PlayerAnimator.AnimStatus.Walk; i++)
        {
            Host.Frame(1 / 60f);
        }
        Assert.Equal(PlayerAnimator.AnimStatus.Idle, Move.Anim.Anim_Status);
        Assert.Equal(0, Vector3.Distance(Target, Move.transform.position), 4);
    }

    [Fact]
    public void Run_Goes_To_The_Given_Point_Six_Times_Faster()
    {
        PlayerMoveController Move = Character().GetComponent<PlayerMoveController>();
        // The given z of 5 is not kept: the end point checked below has z 0.
        Move.Run(new Vector3(1, -1, 5));
        Assert.Equal(-1, Move.transform.localScale.x);
        Assert.Equal(PlayerAnimator.AnimStatus.Walk, Move.Anim.Anim_Status);
        Host.Frame(1 / 60f);
        // Six times the 0.00025 a wandering walk covers in one 1/60 s frame.
        Assert.Equal(0.0015f, Vector3.Distance(Vector3.zero, Move.transform.position), 6);
        for (int i = 0; i < 60 * 10 && Move.Anim.Anim_Status == PlayerAnimator.AnimStatus.Walk; i++)
        {
            Host.Frame(1 / 60f);
        }
        Assert.Equal(0, Vector3.Distance(new Vector3(1, -1, 0), Move.transform.position), 4);
    }

    [Fact]
    public void FPS_Text_Shows_The_Smoothed_Frame_Time()
    {
        Character();
        World.Run(3);
        // A steady 1/60 s frame reads 16.7 ms. One 0.1 s frame then gives 25.0 ms, which fits an
        // average taking a tenth of each new frame: 16.7 + 0.1 × (100 − 16.7) = 25.0 ms, and 1000
        // / 25 = 40 fps.
        Assert.Equal("16.7 ms (60 fps)", GUI.LastLabel);
        Host.Frame(0.1f);
        Assert.Equal("25.0 ms (40 fps)", GUI.LastLabel);
    }
}
