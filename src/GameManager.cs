/*
 * Holds shared first-run and time fields. IsFirst is set by PlayerDataLibrary and read by
 * LogoControl.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public bool IsFirst;
    public float Second;
    public int Minute;
    public int Hour;
	// Use this for initialization
	void Start () {
        
    }
}
