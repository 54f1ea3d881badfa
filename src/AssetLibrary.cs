/*
 * Abstract base for asset lookups by name or by numbered title. Each default getter returns a new
 * empty object rather than null, so a subclass overrides only the asset kind it holds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public abstract class AssetLibrary : MonoBehaviour
{
    public virtual void Init() { }
    public virtual Sprite GetImage(string _Name) { return new Sprite(); }
    public virtual List<Sprite> GetImageList(string _title) { return new List<Sprite>(); }
    public virtual AudioClip GetAudio(string _Name) { return new AudioClip(); }
    public virtual List<AudioClip> GetAudioList(string _title) { return new List<AudioClip>(); }
    public virtual TextAsset GetText(string _Name) { return new TextAsset(); }
    public virtual List<TextAsset> GetTextList(string _title) { return new List<TextAsset>(); }
}
