/*
 * Saves and restores the whole widget stack from one button. A click with an empty cache pops
 * every widget and records how to push each one back. The next click pushes the recorded widgets
 * back and clears the cache. The cache is static, so all instances share it.
 */
using System.Collections.Generic;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public class WidgetPopAndCacheButton : MonoBehaviour
{
    public Button button;

    private static List<WidgetPushData> cacheWidgets = new List<WidgetPushData>();

    public static int cacheWidgetCount 
    {
        get { return cacheWidgets.Count; }
    }

    public void Reset()
    {
        button = gameObject.GetComponent<Button>();
    }

    void Start()
    {
        button.onClick.AddListener(OnButtonClick);
    }


    public void OnButtonClick(){
        if(cacheWidgetCount == 0){
            CacheWidgets();
        }
        else{
            CheckPushCacheWidgets(true);
        }
    }

    public static bool CheckPushCacheWidgets(bool pushCache = false){
        // Computed before any push, so the result reflects the state before the cache is restored;
        // pushCache pushes whether or not the check passed.
        var check = (cacheWidgets.Count > 0 && wSingleton<WidgetManager>.Instance.nowStackSize == 0);
        if(pushCache){
            PushCacheWidgets();
        }

        return check;
    }

    public static void PushCacheWidgets(){
        wSingleton<WidgetManager>.Instance.PushWidgets(cacheWidgets);
        cacheWidgets.Clear();
    }

    public static void CacheWidgets(){
        if(cacheWidgets.Count > 0){
            // Only logs. Caching goes on and inserts more entries ahead of the existing ones.
            Debug.LogError("Already Cache widgets before, Please push it before cache widgets again");
        }

        // Ends only once Pop brings nowStackSize below 1.
        while(wSingleton<WidgetManager>.Instance.nowStackSize >=1 ){
            var prevWidget = wSingleton<WidgetManager>.Instance.GetTopWidget();
            var lastWidget = wSingleton<WidgetManager>.Instance.GetWidget(1); //before last because are popping widgets.
            var widgetData = new WidgetPushData(
                prevWidget.Id,
                false,
                true,
                lastWidget != null && lastWidget.CanvasGroup.interactable,
                prevWidget.transform.GetSiblingIndex() == 0,
                true);
            // The top widget is popped first, and inserting at 0 leaves the list ordered from
            // bottom widget to top widget.
            cacheWidgets.Insert(0, widgetData);

            wSingleton<WidgetManager>.Instance.Pop(false);
        }
    }
}
