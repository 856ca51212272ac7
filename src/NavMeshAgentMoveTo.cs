/*
 * Sends the attached NavMeshAgent to destPos after delay seconds, and offers calls that set a
 * child Animator's Speed parameter to walk or stand.
 */
using UnityEngine;

public class NavMeshAgentMoveTo : MonoBehaviour
{
    private NavMeshAgent nav;

    public Vector3 destPos;

    public float delay = 0f;

    // Use this for initialization
    void Awake()
    {
        nav = this.GetComponent<NavMeshAgent>();
    }

    void Start()
    {
        // MoveTo is found by name here, so renaming it breaks this delayed call.
        this.Invoke("MoveTo", delay);
    }

    private void MoveTo()
    {
        nav.SetDestination(destPos);
        nav.Resume();
    }

    public void WalkOn()
    {
        this.GetComponentInChildren<Animator>().SetFloat("Speed", 1f);
    }

    public void WalkOff()
    {
        this.GetComponentInChildren<Animator>().SetFloat("Speed", 0f);
    }
}
