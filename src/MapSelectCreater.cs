using System.Collections.Generic;
using UnityEngine;

// The map of bus stops: one point per mission, the chosen one shown.
public class MapSelectCreater : MonoBehaviour
{
    public static MapSelectCreater single;
    public int currentMissionNum;
    public List<GameObject> miniMapPoints = new List<GameObject>();
    public Transform mapContent;

    void Awake()
    {
        single = this;
    }

    // The map opens with the stop after the bus's own chosen.
    public void openInitMissionPanel()
    {
        int count = BusMissionManage.single.missions.Count;
        SelectMission(count > 0 ? (BusMissionManage.single.nowIndex + 1) % count : 0);
    }

    public void SelectMission(int num)
    {
        currentMissionNum = num;
        refreshMiniMapPoint(false);
    }

    // Shows the point of the bus's next stop, or of the chosen one.
    public void refreshMiniMapPoint(bool busNextStop)
    {
        int shownIndex = busNextStop ? BusMissionManage.single.nextIndex : currentMissionNum;
        for (int i = 0; i < miniMapPoints.Count; i++)
        {
            miniMapPoints[i].SetActive(i == shownIndex);
        }
    }

    // Centres the map on the stop the bus stands at.
    public void initMapPosition()
    {
        int busStop = BusMissionManage.single.nowIndex;
        if (mapContent != null && busStop < miniMapPoints.Count)
        {
            var point = miniMapPoints[busStop].transform.localPosition;
            mapContent.localPosition = new Vector3(-point.x, -point.y, 0);
        }
    }
}
