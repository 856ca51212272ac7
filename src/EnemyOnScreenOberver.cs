/*
 * Relays EnemyOn calls to the whenIsEnemyOn event listeners.
 */
using UnityEngine;

public class EnemyOnScreenOberver : MonoBehaviour {
    public UnityEngine.Events.UnityEvent whenIsEnemyOn;
    ConqLevelRootView levelRootView;

    public EnemyOnScreenOberver()
    {
    }

    void Start()
    {
        
    }

    void EnemyOn(bool isOn)
    {
        whenIsEnemyOn.Invoke();
    }
}
