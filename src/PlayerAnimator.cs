/*
 * Plays sprite-frame animations for the player. Hit, Idle and Walk frame lists are loaded from the
 * image library under names built from the saved player level. The current list is stepped through
 * at a fixed interval. Idle, Walk and Hit switch the active list and reset playback. Hit plays
 * once and returns to Idle, while the other two loop. Start needs PlayerDataLibrary and
 * ImageAssetLibrary already loaded.
 */
using System.Collections.Generic;
using UnityEngine;


public class PlayerAnimator : MonoBehaviour
{
    public AnimStatus Anim_Status;
    private PlayerDataLibrary PlayerData_Library;
    private ImageAssetLibrary ImageAsset_Library;

    public List<Sprite> HitAnim;
    public List<Sprite> IdleAnim;
    public List<Sprite> WalkAnim;
    public List<Sprite> TargetAnim;
    private SpriteRenderer Render;
    public float timer;
    public int Index;
    /// <summary>
    /// Seconds per frame, so 0.03 gives about 33 frames per second.
    /// </summary>
    public float speed = 0.03f;

    // Use this for initialization
    void Start()
    {
        PlayerData_Library = FindObjectOfType<PlayerDataLibrary>();
        ImageAsset_Library = FindObjectOfType<ImageAssetLibrary>();
        Render = gameObject.GetComponent<SpriteRenderer>();
        SetData();
    }

    public void SetData()
    {
        // At level 2 this gathers Lv2_Hit_0, Lv2_Hit_1 and so on. An empty result falls back to
        // the Lv8 frames. Each list is looked up twice when found.
        if (ImageAsset_Library.GetImageList("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Hit").Count > 0)
        {
            HitAnim = ImageAsset_Library.GetImageList("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Hit");
        }
        else
        {
            print("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Hit找不到");
            HitAnim = ImageAsset_Library.GetImageList("Lv8_Hit");
        }

        if (ImageAsset_Library.GetImageList("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Idle").Count > 0)
        {
            IdleAnim = ImageAsset_Library.GetImageList("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Idle");
        }
        else
        {
            print("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Idle找不到");
            IdleAnim = ImageAsset_Library.GetImageList("Lv8_Idle");
        }

        if (ImageAsset_Library.GetImageList("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Walk").Count > 0)
        {
            WalkAnim = ImageAsset_Library.GetImageList("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Walk");
        }
        else
        {
            print("Lv" + PlayerData_Library.Player_Data.Player.Level + "_Walk找不到");
            WalkAnim = ImageAsset_Library.GetImageList("Lv8_Walk");
        }

        Idle();
    }


    // Update is called once per frame
    void Update()
    {
        // Lists with zero or one frame are not stepped. Their only frame, if any, was already set
        // when the animation was switched.
        if (TargetAnim.Count <= 1)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= speed)
        {
            // Shows the frame at Index and then advances. Frame 0 therefore appears once on the
            // switch and again on the first tick.
            Render.sprite = TargetAnim[Index];
            Index++;
            timer = 0;
            if (Index >= TargetAnim.Count)
            {
                // After the last Hit frame, playback returns to Idle. Idle and Walk wrap back to
                // frame 0.
                if (Anim_Status == AnimStatus.Hit)
                {
                    Idle();
                }
                else
                {
                    Index = 0;
                }
            }
        }

    }

    public void Idle()
    {
        timer = 0;
        Index = 0;
        TargetAnim = IdleAnim;
        // The list must hold at least one frame. An empty list, with no level frames and no Lv8
        // fallback, makes this index fail.
        Render.sprite = TargetAnim[0];
        Anim_Status = AnimStatus.Idle;
    }

    public void Walk()
    {
        timer = 0;
        Index = 0;
        TargetAnim = WalkAnim;
        Render.sprite = TargetAnim[0];
        Anim_Status = AnimStatus.Walk;
    }

    public void Hit()
    {
        timer = 0;
        Index = 0;
        TargetAnim = HitAnim;
        Render.sprite = TargetAnim[0];
        Anim_Status = AnimStatus.Hit;
    }

    public enum AnimStatus
    {
        Idle,
        Hit,
        Walk
    }
}
