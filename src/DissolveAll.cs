/*
 * Hides and shows a character by tweening dissolveAmount on every SpriteColorDissolve beneath it,
 * switching its shadow and health bar sprites off or on to match. Awake finds the dissolvers and,
 * for characters, the shadow and health bar, then can start hidden; OnEnable can do the same on
 * each enable. Hide drives the amount from 0 to 1 over one second, Show from 1 to 0 over two
 * seconds or a given time.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class DissolveAll : MonoBehaviour
{
    public SpriteColorFX.SpriteColorDissolve[] spriteColorDissolvers;
    public bool isHideWhenAwake;
    public bool isHideWhenEnable;
    public HealthDisplayScript healthBar;
    public GameObject shadow;
    public bool isHided;
    public bool isNotChar;
    public UnityEvent whenHideDone, whenShowDone;

    void Awake()
    {
        spriteColorDissolvers = GetComponentsInChildren<SpriteColorFX.SpriteColorDissolve>();
        // Objects flagged isNotChar skip the shadow and health bar lookup and the hide-on-awake
        // step, keeping only the dissolvers.
        if(isNotChar)
        {
            return;
        }
        if(shadow == null)
        {
            // If CHar_Shadow is absent, a child named Shadow must exist, since its result is
            // dereferenced without a check.
            shadow = transform.Find("CHar_Shadow") != null ? transform.Find("CHar_Shadow").gameObject : transform.Find("Shadow").gameObject;
        }
        if(healthBar == null)
        {
            // Searches the parent's whole subtree, so this object needs a parent.
            healthBar = transform.parent.gameObject.GetComponentInChildren<HealthDisplayScript>();
        }

        if(isHideWhenAwake)
        {
            foreach (var item in spriteColorDissolvers)
            {
                item.dissolveAmount = 1;
            }
            if(shadow != null)
            {
                shadow.GetComponent<SpriteRenderer>().enabled = false;
            }
            if(healthBar != null)
            {
                // Only direct children of the health bar are toggled, and each must have a
                // SpriteRenderer.
                foreach (Transform item in healthBar.transform)
                {
                    item.GetComponent<SpriteRenderer>().enabled = false;
                }
            }
        }
    }

    void OnEnable()
    {
        if(isHideWhenEnable)
        {
            foreach (var item in spriteColorDissolvers)
            {
                item.dissolveAmount = 1;
            }
            if(shadow != null)
            {
                shadow.GetComponent<SpriteRenderer>().enabled = false;
            }
            if(healthBar != null)
            {
                foreach (Transform item in healthBar.transform)
                {
                    item.GetComponent<SpriteRenderer>().enabled = false;
                }
            }
        }
    }

    public void Hide()
    {   
        var val = 0f;
        // The tween starts from 0 whatever the current amount is, and copies its value into every
        // dissolver on each update.
        DOTween.To(()=>val, x=>val = x, 1, 1).OnUpdate(()=>
        {
            foreach (var item in spriteColorDissolvers)
            {
                item.dissolveAmount = val;
            }
        });

        // The shadow and health bar switch off at once rather than when the dissolve ends.
        if(shadow != null)
        {
            shadow.GetComponent<SpriteRenderer>().enabled = false;
        }
        if(healthBar != null)
        {
            foreach (Transform item in healthBar.transform)
            {
                item.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        isHided = true;
        
        // Runs immediately, before the one-second dissolve has finished.
        whenHideDone.Invoke();
    }

    public void Show()
    {
        var val = 1f;
        DOTween.To(()=>val, x=>val = x, 0, 2).OnUpdate(()=>
        {
            foreach (var item in spriteColorDissolvers)
            {
                item.dissolveAmount = val;
            }
        });

        if(shadow != null)
        {
            shadow.GetComponent<SpriteRenderer>().enabled = true;
        }
        if(healthBar != null)
        {
            foreach (Transform item in healthBar.transform)
            {
                item.GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        isHided = false; 
    }

    public void Show(float showTime)
    {
        var val = 1f;
        DOTween.To(()=>val, x=>val = x, 0, showTime).OnUpdate(()=>
        {
            foreach (var item in spriteColorDissolvers)
            {
                item.dissolveAmount = val;
            }
        });

        if(shadow != null)
        {
            shadow.GetComponent<SpriteRenderer>().enabled = true;
        }
        if(healthBar != null)
        {
            foreach (Transform item in healthBar.transform)
            {
                item.GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        isHided = false; 
    }
}
