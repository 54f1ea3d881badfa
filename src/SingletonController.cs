/*
 * Persists across scene loads, keeps the screen awake and targets 60 fps. It activates its
 * children one at a time, 0.3 seconds apart. IsLoadOver reports when all of them are active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SingletonController : MonoBehaviour
{
    public int All_Index;
    public int Current_Index;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 60;
    }

    // Use this for initialization
    void Start()
    {
        All_Index = transform.childCount;
        Current_Index = 0;
        StartCoroutine(LoadData());
    }

    IEnumerator LoadData()
    {
        // Each child waits 0.3 seconds, so four children finish after about 1.2 seconds.
        yield return new WaitForSeconds(0.3f);
        transform.GetChild(Current_Index).gameObject.SetActive(true);
        Current_Index++;
        if (Current_Index < All_Index)
        {
            StartCoroutine(LoadData());
        }
    }

    public bool IsLoadOver()
    {
        // True only after the last child has been activated and Current_Index equals the child
        // count.
        return Current_Index == All_Index ? true : false;
    }
}
