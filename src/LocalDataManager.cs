/*
 * Calls Init on every entry of DataLibrary_Arr, in array order, during Start.
 */
using UnityEngine;

public class LocalDataManager : MonoBehaviour
{
    public DataLibraryClass[] DataLibrary_Arr;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < DataLibrary_Arr.Length; i++)
        {
            DataLibrary_Arr[i].Init();
        }
    }
}
