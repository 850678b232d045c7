using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GameDataEditor;

/// <summary>
/// One offer of the first purchase menu. The store sells the promotion record
/// "&lt;item key&gt;_FirstPurchase", once; a paid purchase sells that record and is handed to the
/// FirstPurchaseControl above this item, which grants the item.
/// </summary>
public class FirstPurchaseItem : SDKComponent {
    public Button buyButton;
    public Image icon;
    public Text infoText;
    public Text priceText;
    public Text oldPriceText;
    public FirstPurchaseControl purchaseControl;

    public GDEUnLockItemData item { get; private set; }
    public GDEUnLockItemData sellPromotionInfoItem { get; private set; }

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

    public void FillInfo(GDEUnLockItemData data)
    {
        item = data;
        sellPromotionInfoItem = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(data.Key + "_FirstPurchase");

        if (icon != null)
            icon.sprite = UnlockTypePanel.GetIcon(data.firstPurchaseIcon);
        if (infoText != null)
            infoText.text = data.info;
        if (priceText != null)
            priceText.text = sellPromotionInfoItem.usd;
        if (oldPriceText != null)
            oldPriceText.text = data.usd;
    }

    public void Buy()
    {
        if (item != null && FirstPurchaseSingleton.instance.CheckOfferOpen(item))
            SDKManager.Instance().BillItem(this, sellPromotionInfoItem.purchaseId);
    }

    public override void BuySucceeded()
    {
        Main.SellUnlockItems(sellPromotionInfoItem);
        FirstPurchaseControl control = purchaseControl;
        for (Transform t = transform; control == null && t != null; t = t.parent)
            control = t.GetComponent<FirstPurchaseControl>();
        if (control != null)
            control.FistPurchase(this);

        // The first purchase buttons hide once no offer is left.
        FirstPurchaseCheckButton.CheckAllButtonState();
    }

    public void ShowItemAniamtor()
    {
        Vector3 scale = transform.localScale;
        Sequence s = DOTween.Sequence();
        s.Append(transform.DOScale(scale * 1.2f, 0.15f));
        s.Append(transform.DOScale(scale, 0.15f));
    }
}
