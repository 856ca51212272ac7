/*
 * On despawn, raises callee and, if a prefab is set, spawns it through PoolBoss at this object's
 * position with the prefab's own rotation; ShakeCamera can serve as one of the event's targets.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using DarkTonic.CoreGameKit;

public class TriggerWhenDespawned : MonoBehaviour {

    public UnityEvent callee;

    public GameObject prefabWillbeSpawned;



    void OnDespawned()
    {
        callee.Invoke();

        if( prefabWillbeSpawned != null )
            PoolBoss.SpawnInPool(prefabWillbeSpawned.transform, transform.position, prefabWillbeSpawned.transform.rotation);
    }

    public void ShakeCamera()
    {
        Camera.main.DOShakePosition(0.5f, 3.0f, 10, 90);
  
    }

}
