using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Opens a page by scaling 0 to 1, or closes it by scaling 1 to 0, then shows or hides its content.
/// </summary>
public class PageClass : MonoBehaviour
{
    public bool IsOpen;
    Vector3 StartPos;
    Vector3 EndPos;
    private float timer;

    public PageInfo Page_Info;
    void FixedUpdate()
    {
        // Runs in FixedUpdate at a fixed step, so the effect takes 6 physics ticks (6 × 0.175 ≥ 1)
        // independent of frame rate.
        timer += 0.175f;
        transform.localScale = Vector3.Lerp(StartPos, EndPos, timer);
        if (timer >= 1)
        {
            if (IsOpen)
            {
                Page_Info.Show();
            }
            else
            {
                Page_Info.Hide();
                // The object is deactivated only after the shrink finishes so closing remains
                // visible.
                gameObject.SetActive(false);
            }
            this.enabled = false;
        }
    }

    public void Open()
    {
        StartPos = Vector3.zero;
        EndPos = Vector3.one;
        Reset();
        IsOpen = true;
    }

    public void Close()
    {
        StartPos = Vector3.one;
        EndPos = Vector3.zero;
        Reset();
        IsOpen = false;
    }

    private void Reset()
    {
        transform.localScale = StartPos;
        this.enabled = true;
        timer = 0;
        // The object is activated so FixedUpdate can run even if a previous close deactivated it.
        gameObject.SetActive(true);
    }
}
