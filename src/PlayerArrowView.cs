/*
 * Moves the player's arrow marker with a NavMeshAgent. An init command places it directly at the
 * view model's target position, while a move command paths it there. Its X/Z position comes back
 * from save data half a second after Start and is written back every second as whole numbers.
 */
using System;
using UnityEngine;
using UniRx;

public class PlayerArrowView : PlayerArrowViewViewBase 
{
    private NavMeshAgent navMeshAgent;
    private Transform thisTransform;
     
    /// <summary>
    /// Teleports to the target, while MoveToExecuted walks there through the agent.
    /// </summary>
    public override void SetInitPositionExecuted()
    {
        base.SetInitPositionExecuted();
        transform.position = ConqPlayerArrow.TargetPosition;
    }

    public override void MoveToExecuted()
    {
        base.MoveToExecuted();
        navMeshAgent.SetDestination(ConqPlayerArrow.TargetPosition);
    }

    protected override System.IObservable<Vector3> GetAvatarPositionObservable()
    {
        return PositionAsObservable; 
    }


    /// <summary>
    /// Hides Component.transform with a cached lookup. Code that reaches this object through a
    /// base-typed reference still uses the inherited property.
    /// </summary>
    public new Transform transform
    {
        get
        {
            if (thisTransform == null)
            {
                thisTransform = base.transform;
            }
            return thisTransform;
        }
    }

    public override void Awake()
    {
        navMeshAgent = GetComponent<NavMeshAgent>();
    }

    public override void Start()
    {
        base.Start();
        // Position loading is delayed by 0.5 s. Saving starts at 1 s and repeats every second
        // until the object is destroyed or the invokes are cancelled.
        Invoke("LoadLastPosition", 0.5f);
        InvokeRepeating("SaveLastPosition", 1.0f, 1.0f);
    }

    private void LoadLastPosition()
    {
        float lastX = GameSaveData.Instance.PlayerArrowPosX;
        float lastZ = GameSaveData.Instance.PlayerArrowPosZ;
        // Only X and Z are saved, so the restored height is always 0.
        transform.position = new Vector3(lastX, 0.0f, lastZ);
    }

    private void SaveLastPosition()
    {
        // The int casts truncate toward zero; for example, 12.7 is stored as 12 and -3.6 as -3.
        GameSaveData.Instance.PlayerArrowPosX = (int)transform.position.x;
        GameSaveData.Instance.PlayerArrowPosZ = (int)transform.position.z;
    }
}
