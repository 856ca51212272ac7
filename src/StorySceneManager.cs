/*
 * Plays a sequence of UnityEvents one step at a time, restarting from the first on every enable.
 */
using UnityEngine;

public class StorySceneManager : MonoBehaviour {

    /// <summary>
    /// index for event sequence
    /// </summary>
    public int seqIndex;
    int stageNum;

    public UnityEngine.Events.UnityEvent[] storyEvent;


    void OnEnable()
    {
        seqIndex = 0;
        Next();
    }

    public void Next()
    {
        // There is no bounds check, so a call past the last event throws.
        storyEvent[seqIndex].Invoke();
        seqIndex++;

    }

    void NextStage1()
    {
    }
}
