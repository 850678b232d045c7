/*
 * Toggles one widget from a UI button. A click pops the manager's top widget when it is the
 * configured widget; otherwise it pushes the configured widget with its stored push options.
 */
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public class WidgetButton : MonoBehaviour
{
    
    public Button button;

    public WidgetPushData widgetData = new WidgetPushData(WidgetName.DailyPanel, true, false, false, false, true);

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset, so the button field is
    /// filled from the same GameObject.
    /// </summary>
    public void Reset()
    {
        button = gameObject.GetComponent<Button>();
    }

    void Start()
    {
        button.onClick.AddListener(OnButtonClick);
    }

    private void Update()
    {
        
    }

    public void OnButtonClick(){
        if(CheckTopWidget(widgetData.id)){
            OnPopClick();
        }
        else{
            OnPushClick();
        }
    }

    public static bool CheckTopWidget(WidgetName id){
        return wSingleton<WidgetManager>.Instance.CheckTopWidget(id);
    }

    public void OnPushClick(){
        widgetData.Push();
    }

    public void OnPopClick(){
        // Pops only when the stack holds at least one widget, so a click with an empty stack does
        // nothing.
        if(wSingleton<WidgetManager>.Instance.nowStackSize >= 1){
            wSingleton<WidgetManager>.Instance.Pop(true);
        }
    }
}
