/*
 * Tests the car-park HUD against a hand-built copy of the in-game scene: a game rule with its user
 * car, a bus mission with two stops, a map selector and the HUD controller wired to all of them.
 * Scene() is the shared setup that every test calls first. It assigns every reference before the
 * single Frames(1) call, so the first frame already sees the full wiring. The tests then drive the
 * HUD with frames, trigger messages and its public events. They check its start state, a bus trip
 * from boarding to reward, resuming a trip after a reload, the time text, the fail panel, the
 * reward payout and stopping the car.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class HudTests : GameTest
{
    CarParkUICtrl ui;
    CarParkGameRule rule;
    BusMissionManage bus;
    /// <summary>
    /// Scene clears and refills this list, so after a reload it holds the new stops; index 0 and 1
    /// follow the order of bus.missions.
    /// </summary>
    List<BusMissionItem> stops = new List<BusMissionItem>();

    /// <summary>
    /// Inactive objects are made here for panels that must start hidden, such as Fail, Oil,
    /// FreeTips and TruckUI, so a later activeSelf check shows that the code under test opened
    /// them.
    /// </summary>
    static GameObject Go(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    // Builds what the "ingame" scene holds (without loading it) and runs its first frame.
    void Scene()
    {
        stops.Clear();
        rule = Make<CarParkGameRule>();
        rule.userCar = Make<UserCar>("Car");
        rule.userCar.gameObject.AddComponent<Rigidbody>();
        rule.userCar.gameObject.AddComponent<Collider>();
        rule.userCar.gameObject.AddComponent<CarMachineCtrl>().carControlUi = Go("CarControls").transform;
        rule.followCamera = Make<FollowCamera>();
        rule.busRoadInfo = Make<BusRoadInfo>();
        bus = Make<BusMissionManage>();
        // The trip tests wait 40 frames after goNextSationEvent for boarding to finish against
        // this walk time.
        bus.walkTime = 0.5f;
        // Stop 0 is where the run starts and passengers wait; stop 1 is the destination that the
        // tests trigger.
        for (int i = 0; i < 2; i++)
        {
            var stop = Make<BusMissionItem>("Stop" + i);
            stop.inSceneUIPosition = Go("UIPos" + i).transform;
            stops.Add(stop);
            bus.missions.Add(stop);
        }
        Make<MapSelectCreater>();

        ui = Make<CarParkUICtrl>("HUD");
        ui.gameObject.AddComponent<GarageRedShow>();
        ui.gameRule = rule;
        ui.gameTimeText = Make<Text>();
        ui.passenge = Make<Text>();
        ui.cashAnimText = Make<Text>();
        ui.cashAnim = Make<GetRewardAnim>();
        ui.fail = Go("Fail", false);
        ui.gameUIControl.Add(Go("GameUI"));
        ui.missionUiControl = Make<MapSelectUIControl>();
        ui.missionUiControl.bgObj = Go("MapBg");
        ui.sceneSelectPanel = Go("SelectPanel").transform;
        ui.blurEffect = Make<Blur>();
        ui.oilShowObj = Go("Oil", false).AddComponent<OiShowlPanel>();
        ui.freeTipsPrefabs = Go("FreeTips", false);
        ui.showReward = Make<ShowRewardInfoFill>("Reward");
        ui.showReward.rewardText = Make<Text>();
        ui.showReward.gameObject.SetActive(false);
        ui.enginStarButton = Go("Engine");
        ui.openDoorButton = Go("OpenDoor");
        ui.closeDoorButton = Go("CloseDoor");
        // The rule and the HUD share one engine button object, so a single activeSelf check covers
        // both.
        rule.enginStartButton = ui.enginStarButton;
        rule.carParkUICtrl = ui;
        Frames(1);
    }

    [Fact]
    public void SceneStartsItsHudByItself()
    {
        // After the first frame with no trip in progress, the map selector is shown, stop 0 has 5
        // passengers waiting, the camera is "UiCamera", the engine button is hidden and the
        // mission number is 1.
        Scene();
        Assert.True(ui.missionUiControl.gameObject.activeSelf);
        Assert.Equal(5, stops[0].waiting);
        Assert.Equal("UiCamera", rule.followCamera.nowCameraName);
        Assert.False(ui.enginStarButton.activeSelf);
        Assert.Equal(1, MapSelectCreater.single.currentMissionNum);
    }

    [Fact]
    public void StopHearsOnlyTheCarsCollider()
    {
        Scene();
        bool arrived = false;
        // WaitArrive registers the callback; it must fire only when the car's own Collider enters
        // the stop.
        stops[1].WaitArrive(() => arrived = true);
        // This Collider belongs to a separate object, so it must not count as the car arriving.
        stops[1].SendMessage("OnTriggerEnter", Make<Collider>());
        // The trigger message carries a Collider; the car's other components are not heard.
        stops[1].SendMessage("OnTriggerEnter", rule.userCar);
        Assert.False(arrived);
        stops[1].SendMessage("OnTriggerEnter", rule.userCar.GetComponent<Collider>());
        Assert.True(arrived);
    }

    [Fact]
    public void ReloadMidDriveResumesTowardTheSameStopAndPays()
    {
        Scene();
        // Starting a trip, letting it run 40 frames, then reloading "ingame" and rebuilding must
        // resume the trip: no map selector, engine shown, 5 of 30 seats taken, and reaching stop 1
        // still pays 50. Trip progress therefore has to outlive the scene objects.
        ui.goNextSationEvent();
        Frames(40);
        SceneManager.LoadScene("ingame");
        Scene();
        Assert.False(ui.missionUiControl.gameObject.activeSelf);
        Assert.True(ui.enginStarButton.activeSelf);
        Assert.Equal("5/30", ui.passenge.text);
        stops[1].SendMessage("OnTriggerEnter", rule.userCar.GetComponent<Collider>());
        Assert.Equal("50", ui.showReward.rewardText.text);
    }

    [Fact]
    public void FreashTimeShowsPlayTimeAndPassengers()
    {
        Scene();
        // A 125.9-second frame gives 125 whole seconds, which is 2 minutes 5 seconds, so the
        // fraction is dropped; the zero-length frame after it adds no time.
        Frames(1, 125.9f);
        Frames(1, 0f);
        Assert.Equal("02:05", ui.gameTimeText.text);
        // No one has boarded yet, out of a capacity of 30.
        Assert.Equal("0/30", ui.passenge.text);
    }

    [Fact]
    public void FailPanelOpensOnce()
    {
        Scene();
        // The first call opens the panel. The second call, made after the panel is hidden by hand,
        // leaves it closed, so it opens only once per scene.
        ui.OpenFail();
        Assert.True(ui.fail.activeSelf);
        ui.fail.SetActive(false);
        ui.OpenFail();
        Assert.False(ui.fail.activeSelf);
    }

    [Fact]
    public void RewardIsPaidWhenCashAnimationEnds()
    {
        Scene();
        int money = Main.Sington().GetUserData().money;
        // The "+30" text appears at once, but money is unchanged after 30 frames and raised by
        // exactly 30 after 70. The "Buy" sound marks the payout.
        ui.cashAnim.animTime = 1f;
        ui.ShowReward(30);
        Assert.Equal("+30", ui.cashAnimText.text);
        Frames(30);
        Assert.Equal(money, Main.Sington().GetUserData().money);
        Frames(40);
        Assert.Equal(money + 30, Main.Sington().GetUserData().money);
        Assert.Contains("Buy", MasterAudio.PlayedSounds);
    }

    [Fact]
    public void BusRunGetsOnDrivesGetsOffAndRewards()
    {
        Scene();
        // Starting the trip hides the map selector and puts the 5 waiting passengers on the bus
        // right away. The game UI stays hidden until boarding ends 40 frames later.
        ui.goNextSationEvent();
        Assert.False(ui.missionUiControl.gameObject.activeSelf);
        Assert.Equal(5, bus.passengers);
        Assert.False(ui.gameUIControl[0].activeSelf);
        Frames(40);
        Assert.True(ui.gameUIControl[0].activeSelf);
        Assert.True(ui.enginStarButton.activeSelf);
        Assert.Equal("5/30", ui.passenge.text);

        // Arriving at stop 1 empties the bus, hides the game UI and shows a reward of 50.
        stops[1].SendMessage("OnTriggerEnter", rule.userCar.GetComponent<Collider>());
        Assert.Equal(0, bus.passengers);
        Assert.False(ui.gameUIControl[0].activeSelf);
        Assert.True(ui.showReward.gameObject.activeSelf);
        Assert.Equal("50", ui.showReward.rewardText.text);

        // Closing the reward counts one played level and moves the scene-select panel under stop
        // 1's UI position.
        ui.showReward.OnClose();
        Assert.Equal(1, RatemeLevelHandler.PlayedLevelCount());
        Assert.True(ui.sceneSelectPanel.gameObject.activeSelf);
        Assert.Same(stops[1].inSceneUIPosition, ui.sceneSelectPanel.parent);
    }

    [Fact]
    public void BusRunInACarWithoutControlUiShowsTheTruckUi()
    {
        Scene();
        // With no car control UI on the car, the trip must show the rule's truck UI instead.
        rule.userCar.GetComponent<CarMachineCtrl>().carControlUi = null;
        rule.truckUI = Go("TruckUI", false).transform;
        ui.goNextSationEvent();
        Frames(40);
        Assert.True(rule.truckUI.gameObject.activeSelf);
        Assert.True(ui.enginStarButton.activeSelf);
    }

    [Fact]
    public void StopCarZeroesSpeedAndVelocity()
    {
        Scene();
        var body = rule.userCar.GetComponent<Rigidbody>();
        // stopCar must clear both the Rigidbody velocity and the car's own speed field.
        body.velocity = new Vector3(3, 0, 1);
        rule.userCar.speed = 12;
        ui.stopCar();
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(0f, rule.userCar.speed);
    }
}
