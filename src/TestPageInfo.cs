/*
 * Test page that fills input fields from ClickController's speed and value when shown. It writes
 * edited text back and has buttons that select buff 0, 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestPageInfo : PageInfo
{
    public ClickController Click_Controller;
    public InputField SpeedTxt, ValueTxt;
    public override void SetData()
    {
        SpeedTxt.text = Click_Controller.Click_Status.Speed.ToString();
        ValueTxt.text = Click_Controller.Value.ToString();
    }

    public void SetSpeed()
    {
        // float.Parse throws on empty or non-numeric text, and int.Parse below does the same.
        Click_Controller.Click_Status.Speed = float.Parse(SpeedTxt.text);
    }
    public void SetValue()
    {
        Click_Controller.Value = int.Parse(ValueTxt.text);
    }
    public void SetModeA()
    {
        Click_Controller.Click_Status.SetBuff(0);
    }
    public void SetModeB()
    {
        Click_Controller.Click_Status.SetBuff(1);
    }

    public void SetModeC()
    {
        Click_Controller.Click_Status.SetBuff(2);
    }

}
