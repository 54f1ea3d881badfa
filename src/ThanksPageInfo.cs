/*
 * Thanks page whose SetData does nothing, so showing it only activates it.
 */
using UnityEngine;

public class ThanksPageInfo : PageInfo
{
    public override void SetData()
    {

    }
}
