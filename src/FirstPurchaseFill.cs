/*
 * Builds the buttons of the first-purchase menu from every UnLockItem record. Records whose sort
 * order is negative are dropped, the rest are sorted by that order, and each becomes a
 * FirstPurchaseItem. The first targetSpecialItemCount go under specialItemParent and the rest
 * under itemParent. Buttons are kept in itemButtons and are refilled, not rebuilt, on later calls.
 */
using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;
using DG.Tweening;

public class FirstPurchaseFill : MonoBehaviour {
    public FirstPurchaseItem itemPrefab;
    public Transform itemParent;
    public PageSelect pageSelect;

    public List<GDEUnLockItemData> items = new List<GDEUnLockItemData>();
    public List<FirstPurchaseItem> itemButtons = new List<FirstPurchaseItem>();

    /// <summary>
    /// Chooses which order field ranks and filters the items: the outlets one or the first-purchase
    /// one.
    /// </summary>
    public bool useOutLetsOrder = false;
    public FirstPurchaseItem specialItemPrefab;
    public Transform specialItemParent;
    public int targetSpecialItemCount = 0;

    public int elementCountPerPage = 4;

    /// <summary>
    /// call at the start of firstpurchase control
    /// </summary>
    public void CreateItems()
    {
        items.Clear();

        var keyList = Main.Sington().GetKeysBySchema("UnLockItem");

        for (int i = 0; i < keyList.Count; i++)
        {
            GDEUnLockItemData data;
            GDEDataManager.DataDictionary.TryGetCustom(keyList[i], out data);

            items.Add(data);
        }

        for (int i = 0; i < items.Count; i++)
        {
            GDEUnLockItemData data = items[i];

            // A negative order hides the item. Stepping i back rechecks the entry that moved into
            // the removed slot, so orders 3, -1, -1 leave only 3.
            if (GetPurchaseSortOrder(data,useOutLetsOrder)  < 0)
            {
                items.RemoveAt(i);
                i--;
            }
        }

        // Ascending, so order 1 is placed before order 4.
        items.Sort((GDEUnLockItemData a, GDEUnLockItemData b) =>
        {
            return GetPurchaseSortOrder(a, useOutLetsOrder) - GetPurchaseSortOrder(b, useOutLetsOrder);
        });

        if (specialItemParent == null)
            targetSpecialItemCount = 0;

        // Clamped so special slots never exceed the items: 6 wanted with 4 items gives 4.
        targetSpecialItemCount = Mathf.Clamp(targetSpecialItemCount, 0, items.Count);

        //mark prefab unable
        if (itemPrefab.transform.parent == itemParent 
            || itemPrefab.transform.parent == specialItemParent)
            itemPrefab.gameObject.SetActive(false);

        if (specialItemPrefab != null)
            if (specialItemPrefab.transform.parent == itemParent 
                || specialItemPrefab.transform.parent == specialItemParent)
                specialItemPrefab.gameObject.SetActive(false);

        if (specialItemPrefab == null)
        {
            specialItemPrefab = itemPrefab;
        }

        // Pages count only regular items, so 10 items with 2 special pass 8.
        pageSelect.SetMaxPage(items.Count - targetSpecialItemCount, elementCountPerPage);

        //fill items
        for (int i = 0; i < items.Count; i++)
        {
            FirstPurchaseItem b = null;

            FirstPurchaseItem targetPrefab
                = i >= targetSpecialItemCount ? itemPrefab : specialItemPrefab;
            Transform targetParent
                = i >= targetSpecialItemCount ? itemParent : specialItemParent;
            // Regular items restart at sibling 0 under their own parent: with 2 specials, item 2
            // becomes sibling 0.
            int targetSiblingIndex
                = i >= targetSpecialItemCount ? i - targetSpecialItemCount : i;

            // A reused button keeps its parent and position and only gets the new record.
            if (itemButtons.Count <= i || itemButtons[i] == null)
            {
                b = Instantiate<FirstPurchaseItem>(targetPrefab);
                b.gameObject.SetActive(true);

                b.transform.SetParent(targetParent);
                b.transform.localPosition = targetPrefab.transform.localPosition;
                b.transform.localScale = targetPrefab.transform.localScale;

                if (itemButtons.Count <= i)
                {
                    itemButtons.Add(b);
                }
                else
                {
                    itemButtons[i] = b;
                }

                b.transform.SetSiblingIndex(targetSiblingIndex);
            }
            else
            {
                b = itemButtons[i];
            }

            b.FillInfo(items[i]);
        }

    }

    static int GetPurchaseSortOrder(GDEUnLockItemData itemData, bool useOutLetsOrder)
    {
        return useOutLetsOrder ? itemData.outletsPurchaseListOrder : itemData.firstPurchaseListOrder;
    }
}
