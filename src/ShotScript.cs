/*
 * Spawns projectiles from the PoolBoss pool and moves them from a fire point or a given position
 * to a target, using DOTween tweens for fixed points and coroutines that chase a
 * ConqCharacterViewModel each frame. The NormalShot overloads fill in defaults (arrowPrefab, the
 * FirePoint child found in Start, shotDuration, shotDelay) and forward to Shot,
 * ShotFollowConqCharacter or the NoRotation variants. Rotating variants turn the projectile in
 * screen space toward the target, while NoRotation variants mirror it on x instead. With
 * isArcStyle set, a second blendable tween adds a 30-unit hop that rises and falls during the
 * flight.
 */
using UnityEngine;
using System.Collections;
using DarkTonic.CoreGameKit;
using System;
using DG.Tweening;

public class ShotScript : MonoBehaviour
{
    public Transform arrowPrefab;
    public float shotDelay;
    public bool isArcStyle;
    public float shotDuration = 0.2f;
    Transform arrowObject;
    Transform firePointTransform;
    Transform targetObject;
    GameObject targetEnemy;
    int resultAttackValue;
    Transform thisTransform;
    /// <summary>
    /// Hides Component.transform with a cached lookup, so every use inside this class returns the
    /// same stored Transform.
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
    void Start()
    {
        // Overloads that fire from firePointTransform depend on this lookup, so they need Start to
        // have run and a direct child named "FirePoint".
        firePointTransform = transform.FindChild("FirePoint");
    }
    public void SetAttackValue(int value)
    {
        resultAttackValue = value;
    }
    public void PowerShot() { }
    public void NormalShot(GameObject Enemy)
    {
        // The enemy needs a direct child named "HitPoint"; without it FindChild returns null and
        // the position access throws.
        Vector3 hitPoint = Enemy.transform.FindChild("HitPoint").transform.position;
        Shot(arrowPrefab, firePointTransform.position, hitPoint, shotDuration, shotDelay);
    }
    public void NormalShot(Vector3 toPosition, Action callBack = null)
    {
        Shot(arrowPrefab, firePointTransform.position, toPosition, shotDuration, shotDelay, callBack);
    }
    public void NormalShot(ConqCharacterViewModel targetChar, Action callBack = null)
    {
        ShotFollowConqCharacter(arrowPrefab, firePointTransform.position, targetChar, shotDuration, shotDelay, callBack);
    }
    public void NormalShot(Vector3 fromPosition, Vector3 toPosition, Transform shotPrefab)
    {
        Shot(shotPrefab, fromPosition, toPosition, shotDuration, shotDelay);
    }
    public void NormalShot(ConqCharacterViewModel targetChar, Transform shotPrefab, Action callBack = null)
    {
        ShotFollowConqCharacter(shotPrefab, firePointTransform.position, targetChar, shotDuration, shotDelay, callBack);
    }
    public void NormalShot(Vector3 fromPosition, ConqCharacterViewModel targetChar, Transform shotPrefab, Action callBack = null)
    {
        ShotFollowConqCharacter(shotPrefab, fromPosition, targetChar, shotDuration, shotDelay, callBack);
    }

    public void NormalShotNoRotation(Vector3 fromPosition, ConqCharacterViewModel targetChar, Transform shotPrefab)
    {
        ShotFollowConqCharacterNoRotation(shotPrefab, fromPosition, targetChar, shotDuration, shotDelay);
    }

    public void NormalShotNoRotation(Vector3 fromPosition, Vector3 toPosition, Transform shotPrefab)
    {
        ShotFollowConqCharacterNoRotation(shotPrefab, fromPosition, toPosition, shotDuration, shotDelay);
    }

    public void ShotToEnemy(GameObject Enemy, Transform shotObj, float duration, int delay)
    {
        Vector3 hitPoint = Enemy.transform.FindChild("HitPoint").transform.position;
        Shot(shotObj, firePointTransform.position, hitPoint, duration, delay);
    }
    public void NormalShotFrom(Vector3 fromPosition, Vector3 toPosition)
    {
        // No delay argument is passed, so this shot leaves at once regardless of shotDelay.
        Shot(arrowPrefab, fromPosition, toPosition, shotDuration);
    }

    public void Shot(Transform shotObj, Vector3 fromPostion, Vector3 toPosition, float duration, float delay = 0, Action callBack = null)
    {
        // Spawning with the prefab's rotation gives every reused pool instance the same starting
        // angle before the relative Rotate below.
        Transform shotObject = PoolBoss.SpawnInPool(shotObj, fromPostion, shotObj.transform.rotation);

        Vector3 screenFirePos = Camera.main.WorldToScreenPoint(fromPostion);
        Vector3 screenEnemyPos = Camera.main.WorldToScreenPoint(toPosition);
        float depth = toPosition.z - fromPostion.z;
        // Vector2.Angle is unsigned, 0 to 180 degrees from the screen +x axis, so the direction of
        // turn must come from elsewhere.
        float screenAngle = Vector2.Angle(screenEnemyPos - screenFirePos, new Vector2(1, 0));

        // The sign comes from world z, not screen y: a target with smaller z than the fire point
        // gets the negative angle.
        if (depth < 0)
        {
            screenAngle = -screenAngle;
        }
        shotObject.Rotate(new Vector3(0, 0, 1), screenAngle);

        if (isArcStyle)
        {
            // Linear motion over the whole offset carries the shot to the target; the callback
            // runs when this tween completes.
            shotObject.DOBlendableMoveBy(toPosition - fromPostion, duration).SetDelay(delay).SetEase(Ease.Linear).OnComplete(() =>
            {
                if (callBack != null) callBack();
            });
            // Two Yoyo loops of half the duration go up 30 units and back down, adding zero net
            // offset; with duration 0.2 it rises for 0.1 s and falls for 0.1 s.
            shotObject.DOBlendableMoveBy(new Vector3(0, 30, 0), duration * 0.5f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.Linear);
        }
        else
        {
            // InQuart starts slow and speeds up sharply toward the end.
            shotObject.DOMove(toPosition, duration).SetDelay(delay).SetEase(Ease.InQuart).OnComplete(() =>
            {
                if (callBack != null) callBack();
            });
        }
    }

    public void ShotFollowConqCharacter(Transform shotObj, Vector3 fromPostion, ConqCharacterViewModel targetChar, float duration, float delay = 0, Action callBack = null)
    {
        Transform shotObject = PoolBoss.SpawnInPool(shotObj, fromPostion, shotObj.transform.rotation);

        // The aim angle uses the body position at fire time; the coroutines below keep tracking
        // the character after that.
        Vector3 toPosition = targetChar.AvatarBodyPosition;
        Vector3 screenFirePos = Camera.main.WorldToScreenPoint(fromPostion);
        Vector3 screenEnemyPos = Camera.main.WorldToScreenPoint(toPosition);
        float depth = toPosition.z - fromPostion.z;
        float screenAngle = Vector2.Angle(screenEnemyPos - screenFirePos, new Vector2(1, 0));
        if (depth < 0)
        {
            screenAngle = -screenAngle;
        }
        shotObject.Rotate(new Vector3(0, 0, 1), screenAngle);

        if (isArcStyle)
        {
            // Arc shots head for the character's ground position and, after the character dies,
            // continue to its last known spot.
            StartCoroutine(FollowShotToGroundNonStop(shotObject, targetChar, duration, delay, callBack));
            shotObject.DOBlendableMoveBy(new Vector3(0, 30, 0), duration * 0.5f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.Linear);
        }
        else
        {
            // Straight shots chase the body position and stop early if the target dies.
            StartCoroutine(FollowShotToBody(shotObject, targetChar, duration, delay, callBack));
        }
    }

    public void ShotFollowConqCharacterNoRotation(Transform shotObj, Vector3 fromPostion, ConqCharacterViewModel targetChar, float duration, float delay = 0)
    {
        Transform shotObject = PoolBoss.SpawnInPool(shotObj, fromPostion, shotObj.transform.rotation);
        // Scales are read from the prefab, not the spawned instance, so a pooled object mirrored
        // by an earlier shot is reset.
        Vector3 initialScale = shotObj.localScale;
        Vector3 mirrorScale = new Vector3(-shotObj.localScale.x, shotObj.localScale.y, shotObj.localScale.z);

        Vector3 toPosition = targetChar.AvatarBodyPosition;
        float deltaX = toPosition.x - fromPostion.x;
        // A target to the left flips x, e.g. a prefab scale (2, 1, 1) becomes (−2, 1, 1).
        if (deltaX < 0)
            shotObject.transform.localScale = mirrorScale;
        else
            shotObject.transform.localScale = initialScale;

        if (isArcStyle)
        {
            // The arc lands at the ground position captured at fire time and does not follow later
            // movement.
            shotObject.DOBlendableMoveBy(targetChar.AvatarPosition - fromPostion, duration).SetDelay(delay).SetEase(Ease.Linear);
            shotObject.DOBlendableMoveBy(new Vector3(0, 30, 0), duration * 0.5f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.Linear);
        }
        else
        {
            StartCoroutine(FollowShotToBody(shotObject, targetChar, duration, delay, null));
        }
    }

    public void ShotFollowConqCharacterNoRotation(Transform shotObj, Vector3 fromPostion, Vector3 toPosition, float duration, float delay = 0)
    {
        Transform shotObject = PoolBoss.SpawnInPool(shotObj, fromPostion, shotObj.transform.rotation);
        Vector3 initialScale = shotObj.localScale;
        Vector3 mirrorScale = new Vector3(-shotObj.localScale.x, shotObj.localScale.y, shotObj.localScale.z);

        float deltaX = toPosition.x - fromPostion.x;
        if (deltaX < 0)
            shotObject.transform.localScale = mirrorScale;
        else
            shotObject.transform.localScale = initialScale;

        if (isArcStyle)
        {
            shotObject.DOBlendableMoveBy(toPosition - fromPostion, duration).SetDelay(delay).SetEase(Ease.Linear);
            shotObject.DOBlendableMoveBy(new Vector3(0, 30, 0), duration * 0.5f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.Linear);
        }
        else
        {
            shotObject.DOMove(toPosition, duration).SetDelay(delay).SetEase(Ease.InQuart);
        }
    }

    IEnumerator FollowShotToBody(Transform shotObject, ConqCharacterViewModel targetChar, float duration, float delay, Action callBack)
    {
        yield return new WaitForSeconds(delay);

        // smoothFactor starts at one frame's share of the duration: at 0.02 s per frame and
        // duration 0.2 that is 0.1.
        float smoothFactor = Time.deltaTime * (1 / duration);
        Vector3 initPosition = shotObject.position;

        yield return null;

        // The chase ends within 5 units of the body, or as soon as the target is null or dead.
        while (targetChar != null && !targetChar.IsDead && Vector3.Distance(shotObject.position, targetChar.AvatarBodyPosition) > 5)
        {
            // Lerp always starts from the launch point toward the live target, so a moving target
            // drags the whole path along.
            shotObject.position = Vector3.Lerp(initPosition, targetChar.AvatarBodyPosition, smoothFactor);
            // Doubling each frame gives 0.1, 0.2, 0.4, 0.8, 1.6; once past 1 Lerp clamps and the
            // shot sits on the target, ending the loop.
            smoothFactor += smoothFactor;
            yield return null;
        }

        // The callback runs whether the shot arrived or the target was lost, and always before the
        // object goes back to the pool.
        if (callBack != null)
            callBack();
        PoolBoss.Despawn(shotObject);
    }

    IEnumerator FollowShotToGround(Transform shotObject, ConqCharacterViewModel targetChar, float duration, float delay)
    {
        yield return new WaitForSeconds(delay);

        float smoothFactor = Time.deltaTime * (1 / duration);
        Vector3 initPosition = shotObject.position;

        yield return null;

        while (targetChar != null && !targetChar.IsDead && Vector3.Distance(shotObject.position, targetChar.AvatarPosition) > 5)
        {
            shotObject.position = Vector3.Lerp(initPosition, targetChar.AvatarPosition, smoothFactor);
            smoothFactor += smoothFactor;
            yield return null;
        }

        PoolBoss.Despawn(shotObject);
    }

    IEnumerator FollowShotToGroundNonStop(Transform shotObject, ConqCharacterViewModel targetChar, float duration, float delay, Action callBack)
    {
        yield return new WaitForSeconds(delay);

        float smoothFactor = Time.deltaTime * (1 / duration);
        Vector3 initPosition = shotObject.position;

        yield return null;
        // With no target the destination is the shot's own position, so the loop is skipped and
        // the shot returns to the pool at once.
        Vector3 destination = targetChar != null ? targetChar.AvatarPosition : shotObject.position;
        while (Vector3.Distance(shotObject.position, destination) > 5)
        {
            // Once the target is dead or gone, the destination stays frozen at its last position,
            // so the shot still lands.
            if (targetChar != null && !targetChar.IsDead)
                destination = targetChar.AvatarPosition;
            shotObject.position = Vector3.Lerp(initPosition, destination, smoothFactor);
            smoothFactor += smoothFactor;
            yield return null;
        }

        if (callBack != null)
            callBack();
        PoolBoss.Despawn(shotObject);
    }


    public void ShotFromSky(Transform shotObj, Vector3 fromPostion, Vector3 toPosition, float duration, float delay = 0, Action callBack = null)
    {
        Transform shotObject = PoolBoss.SpawnInPool(shotObj, fromPostion, shotObj.transform.rotation);

        Vector3 screenFirePos = Camera.main.WorldToScreenPoint(fromPostion);
        Vector3 screenEnemyPos = Camera.main.WorldToScreenPoint(toPosition);
        float screenAngle = Vector2.Angle(screenEnemyPos - screenFirePos, new Vector2(1, 0));
        // Unlike Shot, the angle is always negated, with no z check; a target straight below on
        // screen gives 90, turned to −90.
        shotObject.Rotate(new Vector3(0, 0, 1), -screenAngle);

        // The callback runs first, then the shot returns to the pool.
        shotObject.DOMove(toPosition, duration).SetDelay(delay).SetEase(Ease.InQuart).OnComplete(() =>
        {
            if (callBack != null) callBack();
            PoolBoss.Despawn(shotObject);
        });
    }

    public void ShotFromSky(Transform shotObj, Vector3 fromPostion, ConqCharacterViewModel targetChar, float duration, float delay = 0)
    {
        Transform shotObject = PoolBoss.SpawnInPool(shotObj, fromPostion, shotObj.transform.rotation);

        Vector3 screenFirePos = Camera.main.WorldToScreenPoint(fromPostion);
        Vector3 screenEnemyPos = Camera.main.WorldToScreenPoint(targetChar.AvatarPosition);
        float screenAngle = Vector2.Angle(screenEnemyPos - screenFirePos, new Vector2(1, 0));
        shotObject.Rotate(new Vector3(0, 0, 1), -screenAngle);

        // The tilt is fixed at launch, while the coroutine keeps steering toward the moving
        // character.
        StartCoroutine(FollowShotToGroundNonStop(shotObject, targetChar, duration, delay, null));
    }

    /// <summary>
    /// Falls onto toPosition along fallVector: the shot starts at toPosition - fallVector, e.g. a
    /// fall of (0, -390, 0) starts 390 units above. The callback runs before the shot returns to
    /// the pool.
    /// </summary>
    public void ShotPosFromSky(Transform shotObj, Vector3 toPosition, Vector3 fallVector, float duration, float delay = 0, Action callBack = null)
    {
        ShotFromSky(shotObj, toPosition - fallVector, toPosition, duration, delay, callBack);
    }
}
