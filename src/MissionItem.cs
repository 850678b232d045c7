using System;
using UnityEngine;

// A bus stop. Its passengers wait here; the bus reaching it is the trigger message on this object.
public class MissionItem : MonoBehaviour
{
    public int people = 5;
    public int waiting;
    Action onArrive;

    public void StartWaitGetOn()
    {
        waiting = people;
    }

    public void WaitArrive(Action arrive)
    {
        onArrive = arrive;
    }

    void OnTriggerEnter(Collider other)
    {
        if (onArrive == null || other == null || other.GetComponent<UserCar>() == null)
        {
            return;
        }
        var arrive = onArrive;
        onArrive = null;
        arrive();
    }

    public virtual void MissionReset()
    {
        waiting = 0;
        onArrive = null;
    }
}
