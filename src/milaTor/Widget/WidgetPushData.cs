/*
 * Bundles the options for pushing one widget onto the manager so they can be set in the inspector
 * and replayed later. WidgetEvent is a serializable parameterless UnityEvent.
 */
using milaTor.Widget;

namespace milaTor.Widget 
{
    [System.Serializable]
    public class WidgetEvent : UnityEngine.Events.UnityEvent { }

    [System.Serializable]
    public class WidgetPushData
    {
        public WidgetName id;
        public bool lastActive;
        public bool lastInteractive;
        public bool firstChild;
        public WidgetPushData widgetData;
        public bool isPlayHideTween = true;
        public bool isPlayShowTween = true;
        /// <summary>
        /// Parameter order is id, hide tween, lastActive, lastInteractive, firstChild, show tween;
        /// positional calls elsewhere depend on this order.
        /// </summary>
        public WidgetPushData(WidgetName id = WidgetName.DailyPanel, bool isPlayHideTween = true, bool lastActive = false, bool lastInteractive = false, bool firstChild = false, bool isPlayShowTween = true)
        {
            this.id = id;
            this.isPlayHideTween = isPlayHideTween;
            this.lastActive = lastActive;
            this.lastInteractive = lastInteractive;
            this.firstChild = firstChild;
            this.isPlayShowTween = isPlayShowTween;
        }

        public Widget Push()
        {
            // Forwards the fields in constructor order plus a trailing false, and returns the
            // widget the manager gives back.
            return wSingleton<WidgetManager>.Instance.Push(id, isPlayHideTween, lastActive, lastInteractive, firstChild, isPlayShowTween, false);
        }



        public override string ToString(){
            // Uses constructor argument order; WidgetButton's default prints "DailyPanel, True,
            // False, False, False, True".
            return string.Format("{0}, {1}, {2}, {3}, {4}, {5}", this.id, isPlayHideTween, lastActive, lastInteractive, firstChild, isPlayShowTween);
        }
    }
}
