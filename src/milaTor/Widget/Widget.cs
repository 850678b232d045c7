/*
 * Tags a panel with its WidgetName and provides its CanvasGroup. The group is looked up once and
 * cached, and is added to the object when it has none, so callers can always set interactable on
 * it.
 */
using UnityEngine;

namespace milaTor.Widget
{
    // A panel opened by WidgetManager.
    public class Widget : MonoBehaviour
    {
        public WidgetName Id;
        CanvasGroup canvasGroup;

        public CanvasGroup CanvasGroup
        {
            get
            {
                if (canvasGroup == null)
                {
                    canvasGroup = GetComponent<CanvasGroup>();
                    if (canvasGroup == null)
                    {
                        canvasGroup = gameObject.AddComponent<CanvasGroup>();
                    }
                }
                return canvasGroup;
            }
        }
    }
}
