/*
 * Runs the driving and mission UI. Init refreshes the garage state and the controls, hides both
 * door buttons, then calls StartGame. In sand mode, StartGame either opens the mission map (when
 * the current mission is waiting) or resumes the next mission's drop-off flow. The camera helpers
 * either parent the scene-select panel to the next mission's in-scene anchor and aim the follow
 * camera at it, or aim it back at the user car. goNextSationEvent chains callbacks through
 * boarding, drop-off, reward display, level rating and the free-unlock tip, showing and hiding the
 * game UI around each phase.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class CarParkUICtrl : MonoBehaviour
{
    public CarParkGameRule gameRule;
    public MissionInfoUI missionInfoUI;
    public Text gameTimeText;
    public Text infoText;
    public GameObject pause;
    public GameObject win;
    public GameObject fail;
    public Text starBonue;
    public Text timeBonus;
    public Text goodsBonus;
    public Text totalBonus;
    public Text starInfo;
    public Text timeInfo;
    public Text goodInfo;
    public Text singleStar;
    public Text singleTime;
    public Text bestTime;

    public GameObject blackmask;
    /// <summary>
    /// Set when the fail panel is first opened, so later OpenFail calls do nothing until something
    /// sets it back to false.
    /// </summary>
    public bool isShowFail = false;
    public List<GameObject> gameUIControl = new List<GameObject>();
    public GameObject[] ctrls;
    public TwoStateButton[] cameraButtons;
    public Button skipWalkingAnimationButton;
    public Text passenge;
    public Text cashAnimText;
    public GetRewardAnim cashAnim;
    public MapSelectUIControl missionUiControl;
    public Transform sceneSelectPanel;
    public milaTor.Widget.WidgetManager widgetManager;
    public Blur blurEffect;
    public GameObject tip;
    public OiShowlPanel oilShowObj;
    public GameObject freeTipsPrefabs;
    public GameObject result;
    public Text rewardmoney;
    public GameObject quitButton;
    public ModeUIControl modelUIControl;
    public ShowRewardInfoFill showReward;
    public int nowGameGetMoney = 0; //关卡获得金币
    public Text OverInfo;
    /// <summary>
    /// Only cleared, the first time the camera moves to the scene panel; nothing in this class
    /// reads it.
    /// </summary>
    public bool isstart = true;
    public GameObject enginStarButton;
    public GameObject openDoorButton;
    public GameObject closeDoorButton;

    //解锁车的价格
    public int unlockPrice = 100;


    void Start()
    {
    }

    /// <summary>
    /// Door buttons start hidden. StartGame runs last, so the control refresh notification is
    /// posted before the mission flow picks a camera.
    /// </summary>
    public void Init()
    {
        GetComponent<GarageRedShow>().Init();
        FreashCtrl();

        ToggleButton(closeDoorButton, false);
        ToggleButton(openDoorButton, false);

        StartGame();
    }

    //初始化第一关关卡提示
    public void showleve1Tip(int num)
    {
        // The key is built from num, so showleve1Tip(2) reads "FristTimeTip2" and loads the
        // resource "IngameTip2". The flag is set to 1 before instantiating, so later calls skip
        // it. The new object replaces whatever tip referenced.
        if (PlayerPrefs.GetInt("FristTimeTip" + num,0) == 0)
        {
            PlayerPrefs.SetInt("FristTimeTip" + num,1);
            tip = (GameObject) Instantiate(Resources.Load("IngameTip" + num));
        }
    }

    //销毁提示
    public void destroyTip()
    {
        if (tip != null)
        {
            Destroy(tip);
        }
    }

    //切换摄像机到选关面板
    public void changeCameraToScenePanel()
    {
        if (isstart)
        {
            isstart = false;
        }
        // The car is halted before the UI is hidden and the camera leaves it, zeroing both the
        // rigidbody velocity and the controller's own speed.
        stopCar();
        HideGameUI();
        sceneSelectPanel.transform.gameObject.SetActive(true);
        // Parenting to the next mission's anchor and zeroing local position and rotation puts the
        // panel exactly on that anchor, so the follow camera looks at it there.
        sceneSelectPanel.transform.parent = ((BusMissionItem) BusMissionManage.single.nextMission).inSceneUIPosition;
        sceneSelectPanel.transform.localPosition = Vector3.zero;
        sceneSelectPanel.transform.localRotation = Quaternion.Euler(Vector3.zero);
        gameRule.followCamera.target = sceneSelectPanel;
        gameRule.followCamera.ChangeCameraByName("UiCamera", true);
        GetComponent<GarageRedShow>().FreshState();
    }

    //切换摄像机到车
    public void changeCameraToCar()
    {
        sceneSelectPanel.transform.gameObject.SetActive(false);
        gameRule.followCamera.target = gameRule.userCar.transform;
        // The first entry of cameraList serves as the default camera when returning to the car.
        gameRule.followCamera.ChangeCameraByName(gameRule.cameraList[0], true);

    }

    //停止车
    public void stopCar()
    {
        CarParkGameRule.single.userCar.GetComponent<Rigidbody>().velocity = Vector3.zero;
        CarParkGameRule.single.userCar.speed = 0;
    }

    //打开任务地图界面
    public void openMissionMapPanel()
    {
        destroyTip();
        HideGameUI();
        missionUiControl.gameObject.SetActive(true);
        missionUiControl.bgObj.SetActive(false);
        UITween.HideTween("next");
        blurEffect.enabled = true;
        missionUiControl.bgObj.SetActive(true);
        // The mission panel is only initialised after it has been activated and the blur turned
        // on.
        MapSelectCreater.single.openInitMissionPanel();
    }

    //关闭任务地图界面
    public void closeMissionMapPanel()
    {
        missionUiControl.bgObj.SetActive(false);
        destroyTip();
        missionUiControl.gameObject.SetActive(false);
        missionUiControl.bgObj.SetActive(true);
        blurEffect.enabled = false;
    }

    //显示第二关的提示
    public void showtip2()
    {
        // Same show-once pattern as showleve1Tip, using a single fixed key.
        if (PlayerPrefs.GetInt("Tip2show",0) == 0)
        {
            PlayerPrefs.SetInt("Tip2show",1);
            tip = (GameObject) Instantiate(Resources.Load("Tip2"));
        }
    }

    //去该地图的下一站
    public void goNextSationEvent()
    {
        closeMissionMapPanel();
        destroyTip();
        MapSelectCreater.single.refreshMiniMapPoint(false);
        // The next mission is filled from the map's currently selected mission number, before the
        // camera returns to the car.
        BusMissionManage.single.FillNextMission(MapSelectCreater.single.currentMissionNum);
        changeCameraToCar();
        // The try block only covers calls made directly inside the boarding callback. The drop-off
        // lambda registered here runs later, outside it.
        BusMissionManage.single.NowMissionStartGetOn(() =>
        {
            try
            {
                ShowGameUI();
                CarParkGameRule.single.ShowEnginStart();
                BusMissionManage.single.nextMissionStartWaitGetOn();
                // On drop-off, the previous mission (if any) is reset and the UI is hidden. Then
                // the reward info plays, then the rating, then the camera goes back to the scene
                // panel.
                BusMissionManage.single.NextMissionStartGetOff(() =>
                    {
                        if (BusMissionManage.single.previousMission != null)
                        {
                            BusMissionManage.single.previousMission.MissionReset();
                        }
                        HideGameUI();
                        showReward.ShowInfo(() =>
                        {
                            // ShowChooseMission runs only when the rating callback fires.
                            // ShowFreeTips runs as soon as showLevelRate returns, without waiting
                            // for it.
                            showLevelRate(ShowChooseMission);
                            Debug.Log("Money :" + Main.Sington().GetUserData().money);
                            ShowFreeTips();
                        });
                    }
                    ,
                    false);
            }
            catch (System.Exception e)
            {
                Debug.LogError("NowMissionStartGetOn Error Get On:" + e.Message, this.gameObject);
            }
        }, true);
    }


    public void StartGame()
    {
        // Only sand mode drives the mission flow; any other mode just hides the mission map UI.
        if (ModeInfo.GetSington().gameMode == NowGameMode.SandMode)
        {
            // In the wait state, the map is shown and the current mission waits for boarding with
            // the engine button hidden. Otherwise the next mission's drop-off is resumed and the
            // engine start is shown.
            if (BusMissionManage.single.nowMissionState == BusMissionManage.NowMissionState.wait)
            {
                changeCameraToScenePanel();
                HideGameUI();
                openMissionMapPanel();
                MapSelectCreater.single.initMapPosition();
                showleve1Tip(2);

                BusMissionManage.single.NowMissionStartWaitGetOn();
                //隐藏开启按钮
                ToggleButton(enginStarButton, false);
            }
            else
            {
                HideChooseMission();
                BusMissionManage.single.nextMissionStartWaitGetOn();
                MapSelectCreater.single.refreshMiniMapPoint(true);
                Debug.Log("start game--->");
                BusMissionManage.single.NextMissionStartGetOff(() =>
                        {
                            // Unlike goNextSationEvent, this path starts the reward info before
                            // resetting the previous mission, does not hide the game UI and shows
                            // no free tip.
                            showReward.ShowInfo(() => { showLevelRate(ShowChooseMission); });
                            if (BusMissionManage.single.previousMission != null)
                            {
                                BusMissionManage.single.previousMission.MissionReset();
                            }
                        }
                        ,
                        false);
                CarParkGameRule.single.ShowEnginStart();
            }
        }
        else
        {
            missionUiControl.gameObject.SetActive(false);
        }
    }

    //评价此关卡
    public void showLevelRate(UnityAction callback)
    {
        // The level id is one past the played count, so after 4 played levels it passes "5".
        RatemeLevelHandler.GetInstance().CompleteLevel((RatemeLevelHandler.PlayedLevelCount() + 1).ToString(), callback);
    }

    //打开地图选择界面
    public void ShowChooseMission()
    {
        changeCameraToScenePanel();
    }

    //关闭地图选择界面
    public void HideChooseMission()
    {
        missionUiControl.gameObject.SetActive(false);
        changeCameraToCar();
    }


    public void OpenPause()
    {
        pause.SetActive(true);
        UITween.ShowTween("Pause");
    }

    public void ClosePause()
    {
        FreashCtrl();

        UITween.HideTween("Pause");
        // The pause panel is deactivated 0.5 s after the hide tween starts, leaving time for the
        // tween to play. Controls are refreshed first.
        DOVirtual.DelayedCall(0.5f, () => { pause.SetActive(false); });
    }

    public void OpenFail()
    {
        if (!isShowFail)
        {
            fail.SetActive(true);
            UITween.ShowTween("Fail");
            isShowFail = true;
        }
    }

    public void FreashCtrl()
    {
        // Broadcasts by name with this as sender; whichever objects observe "FreashCtrl" refresh
        // themselves.
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashCtrl");
    }

    public void OpenWin()
    {
        Debug.Log(">>>>>>>>>OpenWin");
        win.SetActive(true);
        UITween.ShowTween("win");
    }

    public string GetTimeString(float mtime)
    {
        // Fractions are truncated: 125.7 gives min 2 and sec 5, so "02:05". Minutes above 99 print
        // three digits.
        int min = (int)(mtime / 60);
        int sec = (int)(mtime - min * 60);
        return min.ToString("00") + ":" + sec.ToString("00");
    }

    /// <summary>
    /// starsinfoB and timeinfoB must each contain a comma. The part before it goes to the info text
    /// and the part after to the single text; with no comma, index 1 throws. The total shows only
    /// starB + timeB.
    /// </summary>
    public void SetWinInfo(int starB, int timeB, string starsinfoB, string timeinfoB, int Personbonus)
    {
        starBonue.text = string.Empty + starB;
        timeBonus.text = string.Empty + timeB;
        totalBonus.text = string.Empty + (starB + timeB);
        string[] starsarr = starsinfoB.Split(',');
        starInfo.text = starsarr[0];
        singleStar.text = starsarr[1];
        string[] timearr = timeinfoB.Split(',');
        timeInfo.text = timearr[0];
        singleTime.text = timearr[1];
    }

    public void SetGoodInfo(int goodNumber_, string goodInfo_)
    {
        goodsBonus.text = string.Empty + goodNumber_.ToString();
        string[] goodarr = goodInfo_.Split(',');
        goodInfo.text = goodarr[0];
        // The part after the comma goes to the first Text found under goodInfo's first child.
        goodInfo.transform.GetChild(0).GetComponentInChildren<Text>().text = goodarr[1];
    }

    void Update()
    {
        FreashTime();
    }

    public void ShowInfo(string info)
    {
        infoText.text = info;
        // The same text goes to both the info label and the over label before the tween plays.
        OverInfo.text = info;
        UITween.ShowTween("ShowInfo");
    }

    public void ShowMissionInfo(string info, bool issuccess)
    {
        missionInfoUI.ShowInfo(info, issuccess);
    }

    void FreashTime()
    {
        // Same minute and second split as GetTimeString, but applied to the game rule's time every
        // frame.
        int min = (int)(gameRule.time / 60);
        int sec = (int)(gameRule.time - min * 60);
        gameTimeText.text = min.ToString("00") + ":" + sec.ToString("00");
        if (CarParkGameRule.single.busRoadInfo != null)
        {
            // Passenger text is left unchanged while there is no bus road info.
            passenge.text = CarParkGameRule.single.busRoadInfo.PeopleInfoStr;
        }
    }


    public void ShowGameUI()
    {
        print("showgameui***************");

        // The car's own control UI takes precedence; the shared truck UI is used only when the car
        // has none.
        if(CarParkGameRule.single.userCar.GetComponent<CarMachineCtrl>().carControlUi != null)
            CarParkGameRule.single.userCar.GetComponent<CarMachineCtrl>().carControlUi.gameObject.SetActive(true);
        else
            CarParkGameRule.single.truckUI.gameObject.SetActive(true);

        //显示隐藏控件
        for (int i = 0; i < gameUIControl.Count; i++)
        {
            gameUIControl[i].SetActive(true);
        }
    }

    public void HideGameUI()
    {
        // Any open oil panel is destroyed whenever the game UI is hidden.
        oilShowObj.destroyOilShowPanel();

        // When the car has no control UI, the truck UI is hidden instead, as ShowGameUI shows it.
        if(CarParkGameRule.single.userCar.GetComponent<CarMachineCtrl>().carControlUi != null)
            CarParkGameRule.single.userCar.GetComponent<CarMachineCtrl>().carControlUi.gameObject.SetActive(false);
        else
            CarParkGameRule.single.truckUI.gameObject.SetActive(false);


        //隐藏控件
        for (int i = 0; i < gameUIControl.Count; i++)
        {
            gameUIControl[i].SetActive(false);
        }
    }

    public void ShowReward(int reward)
    {
        cashAnimText.text = "+" + reward.ToString();
        cashAnim.PlayAnim();
        // The "+reward" text shows at once, but the money is only added, and the sound played,
        // after the animation time has elapsed.
        DOVirtual.DelayedCall(cashAnim.animTime, () =>
        {
            Main.Sington().GetUserData().money += reward;

            MasterAudio.PlaySound("Buy");
        });
    }

    public void OpenResult()
    {
        Debug.Log(">>>>>>>>>OpenResult");
        result.SetActive(true);
        UITween.ShowTween("Result");
    }

    /// <summary>
    /// Also runnable from the component's context menu in the Unity editor.
    /// </summary>
    [ContextMenu("ShowFreeTips")]
    public void ShowFreeTips()
    {
        //解锁金币大于配置,并没有解锁全部车辆的情况下
        if (Main.Sington().GetUserData().money >= unlockPrice && PlayerPrefs.GetInt("canunlock") == 0)
        {
            // GetInt returns 0 for a missing "canunlock" key, so the tip appears until a non-zero
            // value is stored.
            Instantiate(freeTipsPrefabs);
        }
    }

    //使按钮显示或隐藏
    public void ToggleButton(GameObject button, bool flag)
    {
        button.SetActive(flag);
    }
}
