/*
 * Base for page contents. Show activates the object and then calls SetData, which subclasses
 * override to refresh what they display.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public abstract class PageInfo : MonoBehaviour
{
    public virtual void SetData()
    {

    }

    public void Show()
    {
        gameObject.SetActive(true);
        SetData();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
