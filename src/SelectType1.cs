/*
 * Steps a paged list by a clamped amount and reports whether earlier or later pages remain.
 */
using UnityEngine;

public class SelectType1 : PageSelect {

    public void PageStep(int step)
    {
        currentPage = Mathf.Clamp(currentPage + step, 0, maxPage - 1);
        ShowPage();
    }

    public bool IsPrePageActionAble
    {
        get { return currentPage > 0; }
    }

    public bool IsNextPageActionAble
    {
        get { return currentPage < maxPage - 1; }
    }
}
