/*
 * Plays show or hide tweens for a list of ids when a chosen pointer event reaches this UI element.
 * Down, up and click are routed here by the event system, and each handler acts only when it
 * matches the configured type.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace milaTor.Widget
{
    public class UITBtnTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
    {

        public enum UITweenButtonEventType
        {
            OnClick,
            OnUp,
            OnDown
        }

        /// <summary>
        /// Selects which one of the three pointer callbacks fires the tweens; the other two return
        /// without acting.
        /// </summary>
        public UITBtnTrigger.UITweenButtonEventType type;
        /// <summary>
        /// Decides for every id at once: true shows, false hides.
        /// </summary>
        public bool useShow = true;
        public string[] ids = new string[] { string.Empty };

        public void OnPointerDown(PointerEventData eventData)
        {
            if (this.type == UITweenButtonEventType.OnDown)
            {
                Trigger();
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (this.type == UITweenButtonEventType.OnUp)
            {
                Trigger();
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (this.type == UITweenButtonEventType.OnClick)
            {
                Trigger();
            }
        }

        void Trigger()
        {
            // Walks ids in array order, so every listed tween is started from one event.
            for (int i = 0; i < ids.Length; i++)
            {
                if (useShow)
                {
                    UITween.ShowTween(ids[i], true);
                }
                else
                {
                    UITween.HideTween(ids[i], true);
                }
            }
        }

    }

}
