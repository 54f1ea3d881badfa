/*
 * Holds the asset libraries and calls Init on each one in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AssetManager : MonoBehaviour
{
    public AssetLibrary[] Library_Arr;

    void Start()
    {
        for (int i = 0; i < Library_Arr.Length; i++)
        {
            Library_Arr[i].Init();
        }
    }

    /// <summary>
    /// Callers cast these values to index Library_Arr, so the array order must be Image, Audio,
    /// Text.
    /// </summary>
    public enum LibraryType
    {
        Image,
        Audio,
        Text
    }
}
