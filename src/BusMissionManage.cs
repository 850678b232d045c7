using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

// The bus line: the stop the bus stands at, the stop it drives to and the passengers on board.
public class BusMissionManage : MonoBehaviour
{
    public enum NowMissionState
    {
        wait,
        getOn,
        driving,
        getOff
    }

    public static BusMissionManage single;
    public List<MissionItem> missions = new List<MissionItem>();
    public int nowIndex;
    public int nextIndex;
    public int previousIndex = -1;
    public NowMissionState nowMissionState = NowMissionState.wait;
    public int passengers;
    public int lastGetOff;
    // Seconds the passengers take to walk on or off.
    public float walkTime = 1f;

    public MissionItem nowMission { get { return At(nowIndex); } }
    public MissionItem nextMission { get { return At(nextIndex); } }
    public MissionItem previousMission { get { return At(previousIndex); } }

    void Awake()
    {
        single = this;
        nowIndex = PlayerPrefs.GetInt("BusNowIndex", nowIndex);
        nextIndex = PlayerPrefs.GetInt("BusNextIndex", nextIndex);
        nowMissionState = (NowMissionState) PlayerPrefs.GetInt("BusState", (int) nowMissionState);
        passengers = PlayerPrefs.GetInt("BusPassengers", passengers);
    }

    // Saved as the bus starts driving or waits again, so a scene load keeps its stops, state and passengers.
    void Save()
    {
        PlayerPrefs.SetInt("BusNowIndex", nowIndex);
        PlayerPrefs.SetInt("BusNextIndex", nextIndex);
        PlayerPrefs.SetInt("BusState", (int) nowMissionState);
        PlayerPrefs.SetInt("BusPassengers", passengers);
    }

    MissionItem At(int i)
    {
        return i >= 0 && i < missions.Count ? missions[i] : null;
    }

    public void FillNextMission(int missionNum)
    {
        nextIndex = missionNum;
    }

    public void NowMissionStartWaitGetOn()
    {
        nowMissionState = NowMissionState.wait;
        if (nowMission != null)
        {
            nowMission.StartWaitGetOn();
        }
    }

    public void nextMissionStartWaitGetOn()
    {
        if (nextMission != null)
        {
            nextMission.StartWaitGetOn();
        }
    }

    public void NowMissionStartGetOn(Action onDone, bool walk)
    {
        nowMissionState = NowMissionState.getOn;
        if (nowMission != null)
        {
            passengers += nowMission.waiting;
            nowMission.waiting = 0;
        }
        After(walk, () =>
        {
            nowMissionState = NowMissionState.driving;
            onDone();
        });
    }

    // Arms the next stop: when the bus reaches it the passengers get off and it becomes the bus's stop.
    public void NextMissionStartGetOff(Action onDone, bool walk)
    {
        nowMissionState = NowMissionState.driving;
        Save();
        nextMission.WaitArrive(() =>
        {
            nowMissionState = NowMissionState.getOff;
            lastGetOff = passengers;
            passengers = 0;
            previousIndex = nowIndex;
            nowIndex = nextIndex;
            After(walk, () =>
            {
                nowMissionState = NowMissionState.wait;
                Save();
                onDone();
            });
        });
    }

    void After(bool walk, Action done)
    {
        if (walk && walkTime > 0)
        {
            DOVirtual.DelayedCall(walkTime, () => done());
        }
        else
        {
            done();
        }
    }
}
