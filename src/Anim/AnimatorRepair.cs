/*
 * Snapshots the active SpriteRenderers under this object when it wakes, and writes that snapshot
 * back whenever the object is disabled, so changes an animation made are undone before the next
 * enable. Awake fills six dictionaries keyed by renderer with active state, local position, scale,
 * rotation, sprite and colour, plus this object's own local scale; OnDisable walks the same array
 * and restores each entry.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Anim {
    public class AnimatorRepair : MonoBehaviour {
        [Tooltip("Defaults to self")]
        SpriteRenderer[] targets;
        Vector3 initLocalScale;
        Dictionary<SpriteRenderer, bool> transRecord = new Dictionary<SpriteRenderer, bool>();
        Dictionary<SpriteRenderer, Vector3> transRecordLocalPos = new Dictionary<SpriteRenderer, Vector3>();
        Dictionary<SpriteRenderer, Vector3> transRecordLocalScale = new Dictionary<SpriteRenderer, Vector3>();
        Dictionary<SpriteRenderer, Quaternion> transRecordLocalRot = new Dictionary<SpriteRenderer, Quaternion>();
        Dictionary<SpriteRenderer, Sprite> transRecordSprite = new Dictionary<SpriteRenderer, Sprite>();
        Dictionary<SpriteRenderer, Color> transRecordSpriteColor = new Dictionary<SpriteRenderer, Color>();
        void Awake() {
            // GetComponentsInChildren without includeInactive also returns this object's own
            // renderer and skips renderers on inactive objects; renderers added after Awake are
            // never tracked or restored.
            targets = GetComponentsInChildren<SpriteRenderer>();

            foreach (var item in targets) {
                transRecord[item] = item.gameObject.activeInHierarchy;
                transRecordLocalPos[item] = item.transform.localPosition;
                transRecordLocalScale[item] = item.transform.localScale;
                transRecordLocalRot[item] = item.transform.localRotation;
                transRecordSprite[item] = item.sprite;
                transRecordSpriteColor[item] = item.color;
            }
            initLocalScale = transform.localScale;
        }

        void OnDisable() {
            foreach (var item in targets) {
                item.gameObject.SetActive(transRecord[item]);
                item.transform.localPosition = transRecordLocalPos[item];
                item.transform.localScale = transRecordLocalScale[item];
                item.transform.localRotation = transRecordLocalRot[item];
                item.sprite = transRecordSprite[item];
                item.color = transRecordSpriteColor[item];
            }
            transform.localScale = initLocalScale;
        }
    }
}
