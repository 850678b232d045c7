using UnityEngine;

// Passengers on board of the bus, shown by the HUD.
public class BusRoadInfo : MonoBehaviour
{
    public int seats = 30;

    public string PeopleInfoStr
    {
        get { return (BusMissionManage.single ? BusMissionManage.single.passengers : 0) + "/" + seats; }
    }
}
