/*
 * Drives the fuel gauge. Outside LevelMode, each frame reads OilAdder's percentage and refill
 * timer into the text, the fill image and the purchase flag. In the "ingame" scene it also burns
 * fuel and gives the low-fuel warnings. Once forever-oil is set, the gauge shows an infinity image
 * and stops updating. The "OnBuyOil" notification opens OilAddCanvas and pauses burning and
 * warnings. "SetOilDestroy", posted by OilAddCanvas.OnClose, resumes them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using milaTor.Widget;
public class OiShowlPanel : MonoBehaviour
{

    public Text pesentText;
    public Image pesentImage;
    public Image imgForever;
    public Text remainText;
    public Image realMoneyBuy_OilFlag;

    public GameObject button;
    /// <summary>
    /// Gates Update. It is false in LevelMode and once forever-oil is owned.
    /// </summary>
    bool isFree;
    bool isIngame;
    AudioSource shot;
    bool isGameing;
    bool useOil;
    float oilPesentNum;

    public GameObject oilTipObj;

    bool tip15;
    bool tip10;
    bool tip5;

    /// <summary>
    /// Stays true while the refill canvas is open. During that time FreashReduce burns nothing and
    /// FreshData gives no warnings.
    /// </summary>
    bool oiladdOpen;
    public UITween oilImageUiTween;
    /// <summary>
    /// Starting at -1 lets the first vibration happen once Time.time exceeds
    /// vibrateIntervalTimeLimit - 1, which is 1 s with the default of 2.
    /// </summary>
    private float lastVibrateTime=-1;
    public float vibrateIntervalTimeLimit=2;
    void Start()
    {
        isFree = ModeInfo.GetSington().gameMode != NowGameMode.LevelMode;
        if (!isFree)
        {
            // In LevelMode the gauge is shrunk away, and Start returns before registering for any
            // notification.
            transform.localScale = Vector3.zero;
            return;

        }

        shot = GetComponent<AudioSource>();
        imgForever.enabled = false;
        // Forever-oil is checked here and again every Update, so a purchase made during the scene
        // switches the gauge to infinity.
        if (OilAddCanvas.isForEverOil())
        {
            isFree = false;
            if (button)
            {
                button.SetActive(false);
            }
            if (pesentText)
            {
                pesentText.text = "∞";
                pesentText.enabled = false;
            }
            if (imgForever)
            {
                imgForever.enabled = true;
            }
            if(realMoneyBuy_OilFlag)
            {
                realMoneyBuy_OilFlag.enabled = false;
            }

            pesentImage.fillAmount = 1;
        }

        NotificationCenter.DefaultCenter.AddObserver(this, "OnBuyOil");
        NotificationCenter.DefaultCenter.AddObserver(this, "SetOilDestroy");
        // Fuel burning and warnings only happen in the scene named "ingame", where oilImageUiTween
        // starts disabled.
        if (Application.loadedLevelName == "ingame")
        {
            useOil = true;
            isIngame = true;
            oilImageUiTween.enabled = false;
        }
    }

    void Update()
    {
        if (!isFree)
        {
            return; 
        }
        FreshData();

        // FreshData has already run this frame. This block then overwrites its display and clears
        // isFree, so later frames stop at the first check.
        if (OilAddCanvas.isForEverOil())
        {
            isFree = false;
            button.SetActive(false);
            pesentText.text = "∞";
            pesentText.enabled = false;
            if (imgForever)
            {
                imgForever.enabled = true;
            }

            pesentImage.fillAmount = 1;
            if (realMoneyBuy_OilFlag)
            {
                realMoneyBuy_OilFlag.enabled = false;
            }
        }
        if (useOil)
        {
            FreashReduce();

        }
    }
    private void FreashReduce()
    {
        // Fuel burns while the player can drive and the refill panel is closed; an empty tank takes
        // the control away (OilAdder posts "OnBuyOil" to open the refill panel) until fuel is back.
        if (CarParkGameRule.single && CarParkGameRule.single.userCar != null && !oiladdOpen)
        {
            UserCar car = CarParkGameRule.single.userCar;
            // While the car is controllable, the bool returned by UseOil becomes its control
            // state. Once control is lost, nothing more is burned, and control returns as soon as
            // nowOil is above 0.
            car.canControl = car.canControl ? OilAdder.GetSington().UseOil(Time.deltaTime) : OilAdder.GetSington().nowOil > 0;
        }
    }


    public void FreshData()
    {
        OilAdder.GetSington().SetTime(remainText, OilAdder.GetSington().remainAddoilTime);
        oilPesentNum = OilAdder.GetSington().OilPesent();
        // Example: an OilPesent of 37.6 shows "38%" and a fill of 0.376.
        pesentText.text = Mathf.RoundToInt( oilPesentNum).ToString()+"%";
        pesentImage.fillAmount = oilPesentNum / 100f;
        if (isIngame && !oiladdOpen)
        {
            // A level of 5% or less triggers the warning. The tip object is created only when none
            // exists.
            if (oilPesentNum <= 5)
            {
                if (oilTipObj == null)
                {
                    oilTipObj = (GameObject)Instantiate(Resources.Load("OilTip"));
                }
                oilImageUiTween.Show();
                playShotSound(true);
                if (Time.time - lastVibrateTime > vibrateIntervalTimeLimit)
                {
                    Handheld.Vibrate();
                    lastVibrateTime = Time.time;
                }
            }
            else
            {
                // Above 5%, the sound stops, any tip is destroyed and the tween is set back.
                playShotSound(false);
                destroyOilShowPanel();
                oilImageUiTween.SetShow();
            }
        }
        if (realMoneyBuy_OilFlag)
        {
            // The flag image mirrors whether the realMoneyBuy_Oil pref is 1.
            realMoneyBuy_OilFlag.enabled = PlayerPrefs.GetInt(OilAdder.GetSington().realMoneyBuy_Oil) == 1 ? true : false;
        }
    }
    
    /// <summary>
    /// While the mixer volume is 0, the sound is stopped whatever isPlay asks for. Otherwise it
    /// only starts or stops on a change, so calling it every frame does not restart the clip.
    /// </summary>
    public void playShotSound(bool isPlay)
    {
        if (PersistentAudioSettings.MixerVolume==0&&PersistentAudioSettings.MixerVolume!=null) {
            if (shot.isPlaying)
            { 
                shot.Stop();
            }
            return;
        }
        if (isPlay)
        {
            if (!shot.isPlaying)
            {
                shot.Play();
            }
        }
        else
        {
            if (shot.isPlaying)
            {
                shot.Stop();
            }
        }

    }
    public void destroyOilShowPanel()
    {
        if (oilTipObj != null)
        {
            Destroy(oilTipObj);
        }
    }
    /// <summary>
    /// The refill canvas is always created. In game, this also clears the warning and sets
    /// oiladdOpen until "SetOilDestroy" arrives.
    /// </summary>
    public void OnBuyOil()
    {
        Instantiate(Resources.Load("OilAddCanvas"));
        if (isIngame)
        {
            oilImageUiTween.SetShow();
            if (oilTipObj != null)
            {
                Destroy(oilTipObj);

            }
            oiladdOpen = true;
            playShotSound(false);
        }

    }
    public void SetOilDestroy()
    {
        oiladdOpen = false;
    }
}
