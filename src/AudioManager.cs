/*
 * Plays background music and sound effects through two AudioSources. Clips are looked up by name
 * in the audio library that AssetManager holds. Start reads the saved mute flags from PlayerPrefs,
 * so the sources start muted or unmuted as last stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AudioManager : MonoBehaviour
{
    public AudioSource BGM;
    public AudioSource SE;
    AssetManager Asset_Manager;
    // Use this for initialization
    public void Start()
    {
        Asset_Manager = FindObjectOfType<AssetManager>();
        // An absent key also reads as 0, which means sound on, so a fresh install starts unmuted.
        bool BGM_Bool = (PlayerPrefs.GetInt("BGM_Status") == 0);
        MuteSettingBGM(BGM_Bool);
        bool SE_Bool = (PlayerPrefs.GetInt("SE_Status") == 0);
        MuteSettingSE(SE_Bool);
    }

    public void MuteSettingBGM(bool _bool)
    {
        // The argument means "sound on", so mute takes its negation.
        BGM.mute = !_bool;
    }

    public void MuteSettingSE(bool _bool)
    {
        SE.mute = !_bool;
    }

    public void StopBGM()
    {
        BGM.Stop();
    }

    public void Set_BGM(string _AudioName)
    {
        // Uses slot 1 of Library_Arr as the audio library. An unknown name returns a null clip
        // from AudioAssetLibrary.
        BGM.clip = Asset_Manager.Library_Arr[(int)AssetManager.LibraryType.Audio].GetAudio(_AudioName);
        BGM.Play();
    }

    public void Play_SE(string _AudioName)
    {
        SE.PlayOneShot(Asset_Manager.Library_Arr[(int)AssetManager.LibraryType.Audio].GetAudio(_AudioName));
    }

    public void Play_SE(string _AudioName, float _Value)
    {
        SE.PlayOneShot(Asset_Manager.Library_Arr[(int)AssetManager.LibraryType.Audio].GetAudio(_AudioName), _Value);
    }
}
