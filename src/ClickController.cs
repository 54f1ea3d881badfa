using UnityEngine;

/// <summary>
/// The value of a click and its status (speed and buff mode), which the test page edits.
/// </summary>
public class ClickController : MonoBehaviour
{
    public int Value;
    public ClickStatus Click_Status = new ClickStatus();
}

[System.Serializable]
public class ClickStatus
{
    public float Speed;
    public int Buff_Mode;

    /// <summary>
    /// Records the buff mode: 0, 1 and 2 for modes A, B and C.
    /// </summary>
    public void SetBuff(int _Mode)
    {
        Buff_Mode = _Mode;
    }
}
