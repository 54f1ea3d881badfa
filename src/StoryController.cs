/*
 * Shows story images in order, one per Next call. After the last image it loads the scene named in
 * SceneNmae.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StoryController : MonoBehaviour
{
    public Image Pic;
    public Sprite[] Spirte_Arr;
    int Index;
    AudioManager Audio_Manager;
    public string SceneNmae;
    // Use this for initialization
    void Start()
    {
        // Index still holds its default 0 here, so the first image is shown.
        Pic.sprite = Spirte_Arr[Index];
        Audio_Manager = FindObjectOfType<AudioManager>();
        Index = 0;
    }

    public void Next()
    {
        if (Index < Spirte_Arr.Length - 1)
        {
            Index++;
            Pic.sprite = Spirte_Arr[Index];
        }
        else
        {
            // Going back to Logo first destroys the persistent SingletonController object,
            // together with its children.
            if(SceneNmae == "Logo")
            {
                SingletonController Singleton_Controller = FindObjectOfType<SingletonController>();
                Destroy(Singleton_Controller.gameObject);
            }
            SceneManager.LoadScene(SceneNmae);
        }
    }
}
