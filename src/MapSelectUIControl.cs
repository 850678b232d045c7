/*
 * Exposes one background object, bgObj, assignable in the inspector.
 */
using UnityEngine;

public class MapSelectUIControl : MonoBehaviour
{
    public GameObject bgObj;
}
