using UnityEngine;

public class BusMissionItem : MissionItem
{
    // Where the map panel stands while this stop is chosen.
    public Transform inSceneUIPosition;
}
