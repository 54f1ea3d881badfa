/*
 * Plays the named sound effect through the scene's AudioManager whenever the Button on this object
 * is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonAudio : MonoBehaviour
{
    AudioManager Audio_Manager;
    public string AudioName;
    Button Btn;
    // Use this for initialization
    void Start()
    {
        Audio_Manager = FindObjectOfType<AudioManager>();
        Btn = GetComponent<Button>();
        // Needs a Button on the same object. The listener is added in code at Start.
        Btn.onClick.AddListener(() => { BtnClick(); });
    }

    public void BtnClick()
    {
        Audio_Manager.Play_SE(AudioName);
    }
}
