/*
 * Holds the scene's car, camera and HUD references, reachable through single once Awake has run,
 * plus a play clock that counts seconds only while isPlaying is true.
 */
using System.Collections.Generic;
using UnityEngine;

// Rules of the in-game scene: the player's car, the camera and the play time.
public class CarParkGameRule : MonoBehaviour
{
    public static CarParkGameRule single;
    public UserCar userCar;
    public FollowCamera followCamera;
    public List<string> cameraList = new List<string> { "CarCamera" };
    public float time;
    public bool isPlaying = true;
    public BusRoadInfo busRoadInfo;
    public Transform truckUI;
    public GameObject enginStartButton;
    public CarParkUICtrl carParkUICtrl;

    void Awake()
    {
        single = this;
    }

    void Start()
    {
        carParkUICtrl.Init();
    }

    void Update()
    {
        if (isPlaying)
        {
            // Time.deltaTime follows Time.timeScale, so a timeScale of 0 also freezes this clock.
            time += Time.deltaTime;
        }
    }

    public void ShowEnginStart()
    {
        if (enginStartButton != null)
        {
            enginStartButton.SetActive(true);
        }
    }
}
