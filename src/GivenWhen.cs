using UnityEngine;
using System.Collections;

/// <summary>
/// Defines an action that is run at the start of a scene (Given) and one that's run at the end (When) of the scene setup. Useful for decoupled behaviors that need to be wired up at the end of the frame, such as waking up an array of attached components and wiring up a control that needs access to those components. 
/// </summary>
/// <remarks>Call Awake() in inheriting versions if you override Awake() to insure that GivenWhen functionality is available. Alternatively, refactor them entirely. </remarks>
abstract class GivenWhen : MonoBehaviour {
    /// <summary>
    /// The display property in the Inspector. Not used.
    /// </summary>
    public string note = "given: \n when: ";
    public abstract void Given();
    public abstract void When();

    /// <summary>
    /// A subclass that declares its own Awake hides this one and must call it, or neither Given nor
    /// When ever runs.
    /// </summary>
    public void Awake () {
        StartCoroutine(RunGivenWhen());
    }

    /// <summary>
    /// Two end-of-frame waits: Given runs after the first frame has finished, and When runs one
    /// frame after Given.
    /// </summary>
    IEnumerator RunGivenWhen () {
        yield return new WaitForEndOfFrame();
        Given();
        yield return new WaitForEndOfFrame();
        When();
    }
}
