using UnityEngine;
using UnityEngine.UI;

public class CoolTimeWidgetScript : MonoBehaviour
{
    /// <summary>
    /// 이 밑의 FillAmount까지 도달해야 다 쿨타임이 끝나는것임
    /// </summary>
    public float coolDownTime = 3;
    Image selfImage;

    public UnityEngine.Events.UnityEvent whenDone;

    //Disable된 상태로 있어도 계속 Fill amount를 측정하는 것을 제한함.
    //최적화 목적.
    float keepPreviousFillAmount = 1;

    public CoolTimeWidgetScript()
    {

    }

    void Awake()
    {
        selfImage = GetComponent<Image>();
    }

    /// <summary>
    /// Restores the saved progress if a cooldown was left unfinished when disabled.
    /// </summary>
    void OnEnable()
    {
        if (selfImage.fillAmount != 1)
            selfImage.fillAmount = keepPreviousFillAmount;
        //Fill amount는 1에서 0으로 float 값을 줄여나간다. 
        //0시점 - 완전히 채워져 있을때(아마 보통 때)
        //1시점 - 쿨타임이 끝나고 로딩이 끝났을때 
        InvokeRepeating("CoolingUp", 0, 0.01f);
    }

    /// <summary>
    /// Keeps the remaining fill so re-enabling resumes rather than restarts.
    /// </summary>
    void OnDisable()
    {
        // Invokes go on while the object is inactive; stop the countdown until OnEnable restarts it.
        CancelInvoke();
        if (selfImage.fillAmount > 0)
            keepPreviousFillAmount = selfImage.fillAmount;
    }

    /// <summary>
    /// Runs every 0.01s and removes 1/(coolDownTime × 100) each time. With coolDownTime 3, each
    /// step is 1/300, so 300 steps take about 3s.
    /// </summary>
    void CoolingUp()
    {
        selfImage.fillAmount -= 1 / (coolDownTime * 100);
        // On finishing, the fill resets to full, whenDone fires, and the widget hides itself.
        if (selfImage.fillAmount <= 0)
        {
            selfImage.fillAmount = 1;
            keepPreviousFillAmount = 1;
            whenDone.Invoke();
            gameObject.SetActive(false);
            CancelInvoke();
        }
    }

    public void Cancel()
    {
        CancelInvoke();
    }
}
