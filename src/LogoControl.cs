/*
 * Runs the logo screen. A mask fades from black to clear over one second, holds for IdleTime, then
 * fades back to black. Once SingletonController reports that all its children are active, it loads
 * the story or main scene, starts BGM and disables itself.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class LogoControl : MonoBehaviour {

    GameManager Game_Manager;
    SingletonController Singleton_Controller;
    public Image MaskImage;
    float MaskTimer;
    float Timer;
    AudioManager Audio_Manager;
    float IdleTime = 3.5f;
    bool IsFadeOut;
    // Use this for initialization
    void Start () {
        Singleton_Controller = FindObjectOfType<SingletonController>();
        IsFadeOut = false;
    }

    // Update is called once per frame
    void Update()
    {
        MaskTimer += Time.deltaTime;
        if (!IsFadeOut)
        {
            // Color.Lerp clamps t, so a MaskTimer above 1 leaves the mask fully clear.
            MaskImage.color = Color.Lerp(Color.black, Color.clear, MaskTimer);
        }
        else
        {
            MaskImage.color = Color.Lerp(Color.clear, Color.black, MaskTimer);
        }

        if (MaskTimer >= 1)
        {
            // Timer is never reset. After the second fade finishes, the load check therefore runs
            // every frame until loading is over.
            Timer += Time.deltaTime;
            if (Timer >= IdleTime)
            {
                if (!IsFadeOut)
                {
                    IsFadeOut = true;
                    MaskTimer = 0;
                }
                else
                {
                    // While loading is unfinished, the screen stays black and this check repeats
                    // each frame.
                    if (Singleton_Controller.IsLoadOver())
                    {
                        ChangeToMain();
                        this.enabled = false;
                    }
                }
            }
        }
    }

    public void ChangeToMain()
    {
        Game_Manager = FindObjectOfType<GameManager>();
        Audio_Manager = FindObjectOfType<AudioManager>();
        // IsFirst is true when PlayerDataLibrary has just created new data, which sends a new
        // player to the story first.
        if (Game_Manager.IsFirst)
        {
            SceneManager.LoadScene("StartStory");
            Audio_Manager.Set_BGM("BGM");
        }
        else
        {
            SceneManager.LoadScene("Main");
            Audio_Manager.Set_BGM("BGM");
        }
    }
}
