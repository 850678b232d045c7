using UnityEngine;

/// <summary>
/// Pages a row of items by moving the content by one page width per page.
/// </summary>
public class PageSelect : MonoBehaviour {
    public Transform content;
    public float pageWidth = 800;

    public int currentPage = 0;
    public int maxPage = 1;

    public void SetMaxPage(int itemCount, int perPage)
    {
        maxPage = Mathf.Max(1, (itemCount + perPage - 1) / Mathf.Max(1, perPage));
        currentPage = Mathf.Clamp(currentPage, 0, maxPage - 1);
        ShowPage();
    }

    protected void ShowPage()
    {
        if (content == null)
            return;
        Vector3 p = content.localPosition;
        p.x = -currentPage * pageWidth;
        content.localPosition = p;
    }
}
