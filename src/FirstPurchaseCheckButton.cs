/*
 * Shows or hides its own GameObject by the first-purchase state, checked half a second after Start
 * through a DOTween delayed call, or for every active button at once through CheckAllButtonState.
 */
using UnityEngine;
using DG.Tweening;

public class FirstPurchaseCheckButton : MonoBehaviour {

    void Start()
    {
        DOVirtual.DelayedCall(0.5f, () =>
        {
            CheckButtonState();
        });
    }

    public void CheckButtonState()
    {
        bool show = false;
        show = FirstPurchaseSingleton.instance.CheckButtonState();

        gameObject.SetActive(show);
    }

    public static void CheckAllButtonState()
    {
        var buttons = Object.FindObjectsOfType<FirstPurchaseCheckButton>();
        foreach (var item in buttons)
        {
            item.CheckButtonState();
        }
    }
}
