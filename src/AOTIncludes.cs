/*
 * Declares 22 empty nested subclasses of CommandBase, each closing it over one payload type: five
 * over Vector3, twelve over int and five over float. Because each closed type is named in code,
 * CommandBase<Vector3>, CommandBase<int> and CommandBase<float> exist as concrete types in the
 * compiled assembly. None of the nested classes adds members.
 */
using UnityEngine;

/// <summary>
/// The outer component has no fields or methods of its own and only hosts the nested classes.
/// </summary>
public class AOTIncludes : MonoBehaviour
{
    public class GroundTouched : CommandBase<Vector3>
    {
    }

    public class TargetPosition : CommandBase<Vector3>
    {
    }

    public class BodyCenterLocalPos : CommandBase<Vector3>
    {
    }

    public class SetBodyCenterLocalPos : CommandBase<Vector3>
    {
    }

    public class MoveTo : CommandBase<Vector3>
    {
    }

    public class TakeDamage : CommandBase<int>
    {
    }

    public class TakeHypnotize : CommandBase<int>
    {
    }

    public class FireSkill : CommandBase<int>
    {
    }

    public class TakeHeal : CommandBase<int>
    {
    }

    public class AddExp : CommandBase<int>
    {
    }

    public class TakeStun : CommandBase<int>
    {
    }

    public class TakePosion : CommandBase<int>
    {
    }

    public class TakeFrozen : CommandBase<int>
    {
    }

    public class TakeAtkUp : CommandBase<float>
    {
    }

    public class TakeAtkSpeedUp : CommandBase<float>
    {
    }

    public class TakeDefUp : CommandBase<float>
    {
    }

    public class TakeBurn : CommandBase<int>
    {
    }

    public class TakeIceShield : CommandBase<float>
    {
    }

    public class TakeKnockBack : CommandBase<float>
    {
    }

    public class FirePlayerSkill : CommandBase<int>
    {
    }

    public class FireAllySkill : CommandBase<int>
    {
    }

    public class LoadSavedData : CommandBase<int>
    {
    }
}
