/*
 * Base for data holders that LocalDataManager initializes through Init. The default Init does
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public abstract class DataLibraryClass : MonoBehaviour
{
    public virtual void Init() { }
}
