/*
 * Holds one StoryEvent, which SetStory replaces as a whole.
 */
using UnityEngine;

public class StoryMassage : MonoBehaviour
{
    public StoryEvent Story_Event;

    public void SetStory(StoryEvent _Data)
    {
        Story_Event = _Data;
    }

}
