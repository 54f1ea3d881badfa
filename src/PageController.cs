/*
 * Maps page names to fixed slots in Page_Arr and opens or closes the matching page. Each call also
 * toggles a shared mask object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PageController : MonoBehaviour
{
    public PageClass[] Page_Arr;
    public GameObject Mask;
    public void OpenPage(string _PageName)
    {
        // The mask turns on even when the name matches no case.
        Mask.SetActive(true);
        // Slot order is Setting 0, Evolution 1, Diary 2, Test 3, Thanks 4, Bonus 5, AutoLevel 6.
        // Page_Arr needs seven entries in that order.
        switch (_PageName)
        {
            case "Setting":
                Page_Arr[0].Open();
                break;
            case "Evolution":
                Page_Arr[1].Open();
                break;
            case "Diary":
                Page_Arr[2].Open();
                break;
            case "Test":
                Page_Arr[3].Open();
                break;
            case "Thanks":
                print("Thanks");
                Page_Arr[4].Open();
                break;
            case "Bonus":
                Page_Arr[5].Open();
                break;
            case "AutoLevel":
                Page_Arr[6].Open();
                break;
        }

    }

    public void ClosePage(string _PageName)
    {
        // Any close hides the mask, whatever other pages are open and whether or not the name
        // matches.
        Mask.SetActive(false);
        switch (_PageName)
        {
            case "Setting":
                Page_Arr[0].Close();
                break;
            case "Evolution":
                Page_Arr[1].Close();
                break;
            case "Diary":
                Page_Arr[2].Close();
                break;
            case "Test":
                Page_Arr[3].Close();
                break;
            case "Thanks":
                Page_Arr[4].Close();
                break;
            case "Bonus":
                Page_Arr[5].Close();
                break;
            case "AutoLevel":
                Page_Arr[6].Close();
                break;
        }

    }
}
