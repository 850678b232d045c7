using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

/// <summary>
/// The buy panel of an unlock item: shows its price and buys it through the store. A paid
/// purchase calls back the success action the caller set.
/// </summary>
public class UnlockTypePanel : SDKComponent {
    public Button buyButton;
    public Text priceText;
    public Text infoText;

    public GDEUnLockItemData unlockItem;
    Action onBuySuccess;

    void OnEnable()
    {
        if (buyButton != null)
            buyButton.onClick.AddListener(Buy);
    }

    void OnDisable()
    {
        if (buyButton != null)
            buyButton.onClick.RemoveListener(Buy);
    }

    public void SetUnlockType(GDEUnLockItemData item, Action onSuccess)
    {
        unlockItem = item;
        onBuySuccess = onSuccess;
        if (priceText != null)
            priceText.text = item.usd;
        if (infoText != null)
            infoText.text = item.info;
    }

    public void Buy()
    {
        if (unlockItem != null)
            SDKManager.Instance().BillItem(this, unlockItem.purchaseId);
    }

    public override void BuySucceeded()
    {
        if (onBuySuccess != null)
            onBuySuccess();
    }

    /// <summary>
    /// Takes a GameObject or a component; only touches the object when its state changes.
    /// </summary>
    public static void ToggleOjectActive(UnityEngine.Object obj, bool active)
    {
        GameObject go = obj as GameObject;
        if (go == null && obj is Component)
            go = ((Component)obj).gameObject;
        if (go != null && go.activeSelf != active)
            go.SetActive(active);
    }

    /// <summary>
    /// "$0.99" -> 0.99; anything without a number gives 0.
    /// </summary>
    public static float GetPriceRemove(string price)
    {
        if (string.IsNullOrEmpty(price))
            return 0;
        string number = "";
        foreach (char c in price)
        {
            if (char.IsDigit(c) || c == '.')
                number += c;
        }
        float value;
        float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        return value;
    }

    public static Sprite GetIcon(string key)
    {
        return Resources.Load<Sprite>("Icon/" + key);
    }
}
