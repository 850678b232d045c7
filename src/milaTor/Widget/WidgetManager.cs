/*
 * Keeps the open panels as a stack whose top is the last list entry, and builds each panel from
 * the prefab path a WidgetDatabase entry gives. Awake loads the database from Resources if none is
 * assigned, then builds an inactive copy of every PoolOnLoad entry. Push reuses that pooled copy
 * or instantiates the prefab, and changes the panel it covers. Pop pools or destroys the top panel
 * and restores the one below. The pool holds at most one panel per id, and a panel leaves the pool
 * while it is on the stack.
 */
using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
    // Stack of open panels, made from the prefabs a WidgetDatabase lists.
    public class WidgetManager : wSingleton<WidgetManager>
    {
        public WidgetDatabase widgetDatabase;
        List<Widget> stack = new List<Widget>();
        Dictionary<WidgetName, Widget> pool = new Dictionary<WidgetName, Widget>();

        public int nowStackSize
        {
            get { return stack.Count; }
        }

        public override void Awake()
        {
            base.Awake();
            // When another object is the singleton's Instance, this one returns before loading or
            // pooling anything.
            if (Instance != this)
            {
                return;
            }
            if (widgetDatabase == null)
            {
                widgetDatabase = Resources.Load<WidgetDatabase>("WidgetDatabase");
            }
            foreach (var data in widgetDatabase.GetDatabase())
            {
                // A second database entry with an id already pooled builds nothing.
                if (data.PoolOnLoad && !pool.ContainsKey(data.Id))
                {
                    var w = Create(data);
                    w.gameObject.SetActive(false);
                    pool[data.Id] = w;
                }
            }
        }

        WidgetData GetData(WidgetName id)
        {
            // An id with no entry gives null. Push then logs and returns null, and Pop destroys
            // the panel. If ids repeat, the first entry wins.
            return widgetDatabase.GetDatabase().Find(d => d.Id == id);
        }

        Widget Create(WidgetData data)
        {
            var go = Instantiate(Resources.Load<GameObject>(data.perfabPath));
            go.name = data.Id.ToString();
            // False keeps the prefab's local position, rotation and scale under the manager.
            go.transform.SetParent(transform, false);
            var w = go.GetComponent<Widget>();
            if (w == null)
            {
                w = go.AddComponent<Widget>();
            }
            w.Id = data.Id;
            return w;
        }

        // Opens a panel on top. The panel below stays active only when lastActive is set and takes
        // input only when lastInteractive is set. Panels here carry no tweens, so the tween flags
        // have nothing to play.
        public Widget Push(WidgetName id, bool isPlayHideTween, bool lastActive, bool lastInteractive, bool firstChild, bool isPlayShowTween = true, bool unused = false)
        {
            var data = GetData(id);
            if (data == null)
            {
                Debug.LogError("Widget not in database: " + id);
                return null;
            }
            // This is read before the new panel is added, so it is the previous top.
            var below = GetTopWidget();
            if (below != null)
            {
                below.gameObject.SetActive(lastActive);
                below.CanvasGroup.interactable = lastInteractive;
            }

            Widget w;
            if (pool.TryGetValue(id, out w) && w != null)
            {
                // Leaving the pool means a second Push of the same id while it is open builds a
                // fresh copy.
                pool.Remove(id);
                w.gameObject.SetActive(true);
            }
            else
            {
                w = Create(data);
            }
            // The panel is already parented, so childCount counts it. With 3 children the index is
            // 2, the last, which is drawn on top. Index 0 is drawn behind the rest.
            w.transform.SetSiblingIndex(firstChild ? 0 : transform.childCount - 1);
            // A pooled panel keeps whatever interactable value it last had, so this resets it.
            w.CanvasGroup.interactable = true;
            stack.Add(w);
            return w;
        }

        // Closes the top panel and gives the one below back its place on screen and its input.
        public void Pop(bool isPlayHideTween)
        {
            var top = GetTopWidget();
            if (top == null)
            {
                return;
            }
            stack.RemoveAt(stack.Count - 1);
            var data = GetData(top.Id);
            // A panel goes back to the pool only if its entry is PoolOnLoad and the pool has no
            // copy of that id.
            if (data != null && data.PoolOnLoad && !pool.ContainsKey(top.Id))
            {
                top.gameObject.SetActive(false);
                pool[top.Id] = top;
            }
            else
            {
                Destroy(top.gameObject);
            }

            var below = GetTopWidget();
            if (below != null)
            {
                // The lastActive and lastInteractive values it got at push time are not kept. It
                // always comes back active and interactable.
                below.gameObject.SetActive(true);
                below.CanvasGroup.interactable = true;
            }
        }

        /// <summary>
        /// Pushes run in list order, so the last entry ends on top. Each push applies its flags to
        /// the panel pushed just before it.
        /// </summary>
        public void PushWidgets(List<WidgetPushData> widgets)
        {
            foreach (var d in widgets)
            {
                Push(d.id, d.isPlayHideTween, d.lastActive, d.lastInteractive, d.firstChild, d.isPlayShowTween);
            }
        }

        public bool CheckTopWidget(WidgetName id)
        {
            var top = GetTopWidget();
            return top != null && top.Id == id;
        }

        public Widget GetTopWidget()
        {
            return GetWidget(0);
        }

        // index 0 is the top panel, 1 the one below it.
        public Widget GetWidget(int index)
        {
            // Example: with 3 panels, index 0 gives i=2 (top) and index 1 gives i=1. Index 3 or -1
            // gives i=-1 or i=3, which is out of range, so the result is null.
            int i = stack.Count - 1 - index;
            return i >= 0 && i < stack.Count ? stack[i] : null;
        }
    }
}
