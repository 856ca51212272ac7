using UnityEngine;
using System.Xml.Serialization;

public class ConqPrevVictimOrSelfTagetting : ConqTargetting
{
    /// <summary>
    /// Returns the character itself when the previous victim is gone or dead.
    /// </summary>
    public override ConqCharacterViewModel FindTarget(Vector3 pos)
    {
        if (ConqCharacter.PrevVictim == null || ConqCharacter.PrevVictim.IsDead)
        {
            return ConqCharacter;
        }
        return ConqCharacter.PrevVictim;
    }
}
