using DG.Tweening;
using UnityEngine;

// The cash that pops up when a reward is paid.
public class GetRewardAnim : MonoBehaviour
{
    public float animTime = 1f;

    public void PlayAnim()
    {
        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;
        transform.DOScale(Vector3.one, animTime);
        DOVirtual.DelayedCall(animTime, () =>
        {
            if (this != null) gameObject.SetActive(false);
        });
    }
}
