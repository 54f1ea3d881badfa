/*
 * Settings page that, when shown, disables the remove-ads button and swaps in the purchased sprite
 * if the Remove_Ads preference is positive.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPageInfo : PageInfo
{
    public Button RemoveAds_Button;
    public Sprite IsBuy_Image;
    public override void SetData()
    {
        Confirm();
    }

    public void Confirm()
    {
        if (PlayerPrefs.GetInt("Remove_Ads") > 0)
        {
            RemoveAds_Button.interactable = false;
            RemoveAds_Button.image.sprite = IsBuy_Image;
        }
    }
}
