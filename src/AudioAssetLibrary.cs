using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds all AudioClips from Resources/Audio and finds them by name.
/// </summary>
public class AudioAssetLibrary : AssetLibrary
{
    [SerializeField]
    public AudioClip[] Audio_Library;

    public override void Init()
    {
        Audio_Library = Resources.LoadAll<AudioClip>("Audio");
    }

    public override AudioClip GetAudio(string _Name)
    {
        for (int i = 0; i < Audio_Library.Length; i++)
        {
            if (Audio_Library[i].name == _Name)
            {
                return Audio_Library[i];
            }
        }
        // Returns null for an unknown name; callers pass it straight to the AudioSource.
        return null;
    }

    public override List<AudioClip> GetAudioList(string _title)
    {
        List<AudioClip> List_Back = new List<AudioClip>();
        int List_Index = 0;
        for (int i = 0; i < Audio_Library.Length; i++)
        {
            // Matches title_0, title_1, … in any array order; a gap ends the sequence, e.g.
            // title_0, title_2 yields one clip.
            if (Audio_Library[i].name == _title + "_" + List_Index)
            {
                List_Back.Add(Audio_Library[i]);
                List_Index++;
                // Scan again from the start for the next index.
                i = -1;
            }
        }
        return List_Back;
    }
}
