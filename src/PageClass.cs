/*
 * Animates a page's scale open or closed over fixed updates, then shows or hides its PageInfo.
 * Open and Close pick the direction and re-enable the component, which disables itself once the
 * tween ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PageClass : MonoBehaviour
{
    public bool IsOpen;
    Vector3 StartScale;
    Vector3 EndScale;
    private float timer;

    public PageInfo Page_Info;
    void FixedUpdate()
    {
        // The step is fixed per physics tick: 0.175, 0.35 and so on, passing 1 on the sixth tick
        // at 1.05. Lerp clamps that to the end scale.
        timer += 0.175f;
        transform.localScale = Vector3.Lerp(StartScale, EndScale, timer);
        if (timer >= 1)
        {
            if (IsOpen)
            {
                Page_Info.Show();
            }
            else
            {
                Page_Info.Hide();
                // Closing deactivates the whole page object after the shrink finishes.
                gameObject.SetActive(false);
            }
            this.enabled = false;
        }
    }

    public void Open()
    {
        StartScale = Vector3.zero;
        EndScale = Vector3.one;
        Reset();
        IsOpen = true;
    }

    public void Close()
    {
        StartScale = Vector3.one;
        EndScale = Vector3.zero;
        Reset();
        IsOpen = false;
    }

    private void Reset()
    {
        // Applies the start scale at once, so the page does not flash at its old size before the
        // first tick.
        transform.localScale = StartScale;
        this.enabled = true;
        timer = 0;
        gameObject.SetActive(true);
    }
}
