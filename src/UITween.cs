using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A panel tween found by its id; several objects may share one id and the static calls act on
/// all of them. Shown: active at its own scale. Show tween's start: active, scale zero. Hidden:
/// inactive. The hide tween runs for duration seconds of unscaled time, then deactivates.
/// </summary>
public class UITween : MonoBehaviour
{
    static readonly List<UITween> tweens = new List<UITween>();

    public string id;
    public float duration = 0.3f;
    // The scene's start state; a panel saved with it off starts hidden.
    public bool isShown = true;

    Vector3 shownScale = Vector3.one;
    Tween hiding;

    // Registered in Awake, not OnEnable: a hidden tween is inactive and must still be found.
    void Awake()
    {
        shownScale = transform.localScale;
        if (!tweens.Contains(this))
        {
            tweens.Add(this);
        }
        if (!isShown)
        {
            SetHide();
        }
    }

    void OnDestroy()
    {
        StopHiding();
        tweens.Remove(this);
    }

    static List<UITween> WithId(string id)
    {
        tweens.RemoveAll(t => t == null);
        return tweens.FindAll(t => t.id == id);
    }

    /// <summary>
    /// immediately is not read: a show is always at once.
    /// </summary>
    public static void ShowTween(string id, bool immediately = false)
    {
        foreach (var t in WithId(id)) t.Show();
    }

    /// <summary>
    /// immediately skips the hide tween.
    /// </summary>
    public static void HideTween(string id, bool immediately = false)
    {
        foreach (var t in WithId(id))
        {
            if (immediately) t.SetHide(); else t.Hide();
        }
    }

    public static void SetTweenTarget(string id)
    {
        foreach (var t in WithId(id)) t.Show();
    }

    public static void SetTweenHide(string id)
    {
        foreach (var t in WithId(id)) t.SetHide();
    }

    public static void SetTweenShow(string id)
    {
        foreach (var t in WithId(id)) t.SetShow();
    }

    public void Show()
    {
        StopHiding();
        gameObject.SetActive(true);
        transform.localScale = shownScale;
        isShown = true;
    }

    public void Hide()
    {
        StopHiding();
        isShown = false;
        if (!gameObject.activeSelf)
        {
            return;
        }
        hiding = DOVirtual.DelayedCall(duration, delegate() {
            hiding = null;
            if (this != null)
            {
                gameObject.SetActive(false);
            }
        }, true);
    }

    /// <summary>
    /// Jumps to the show tween's start: active but scaled to nothing.
    /// </summary>
    public void SetShow()
    {
        StopHiding();
        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;
        isShown = false;
    }

    public void SetHide()
    {
        StopHiding();
        isShown = false;
        gameObject.SetActive(false);
    }

    public void SetUIHideByName()
    {
        SetTweenHide(id);
    }

    public void ShowAllThisName()
    {
        ShowTween(id);
    }

    public void HideAllThisName()
    {
        HideTween(id);
    }

    void StopHiding()
    {
        if (hiding != null)
        {
            hiding.Kill();
            hiding = null;
        }
    }
}
