using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fuel of the user car. The amount is saved between runs, refills step by step over time up to
/// MaxOil and burns while driving. Also ends the 24-hour unlimited fuel bought with real money.
/// </summary>
public class OilAdder : MonoBehaviour
{
    static OilAdder instance;

    // Seconds for one refill step, and the fuel it adds.
    public float addOilTime = 300;
    public float addOilCount = 10;
    // Fuel burnt per second of driving.
    public float useOilSpeed = 0.5f;
    public float remainAddoilTime;
    // An empty tank posts "OnBuyOil" once; the refill panel sets this again when it closes.
    public bool postOnBuyOil = true;

    public string realMoneyBuy_Oil { get { return "realMoneyBuy_Oil"; } }
    public string futureTime_24Hour_Oil { get { return "futureTime_24Hour_Oil"; } }

    public static OilAdder GetSington()
    {
        if (instance == null)
        {
            instance = new GameObject("OilAdder").AddComponent<OilAdder>();
            DontDestroyOnLoad(instance.gameObject);
        }
        return instance;
    }

    void Awake()
    {
        remainAddoilTime = addOilTime;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt(realMoneyBuy_Oil, 0) == 1 && RemainTime_24Hour <= 0)
        {
            PlayerPrefs.SetInt("isForEverOil", 0);
            PlayerPrefs.SetInt(realMoneyBuy_Oil, 0);
        }
        if (OilIsFull())
        {
            remainAddoilTime = addOilTime;
            return;
        }
        remainAddoilTime -= Time.unscaledDeltaTime;
        if (remainAddoilTime <= 0)
        {
            remainAddoilTime += addOilTime;
            WatchADsdPlayerLife(addOilCount);
        }
    }

    float MaxOil
    {
        get { return Main.Sington().GetUserData().MaxOil; }
    }

    /// <summary>Fuel in the tank, saved; a first run starts full.</summary>
    public float nowOil
    {
        get { return PlayerPrefs.GetFloat("nowOil", MaxOil); }
        set { PlayerPrefs.SetFloat("nowOil", Mathf.Clamp(value, 0, MaxOil)); }
    }

    public float OilPesent()
    {
        return nowOil / MaxOil * 100f;
    }

    public bool OilIsFull()
    {
        return nowOil >= MaxOil;
    }

    /// <summary>Adds fuel, capped at MaxOil.</summary>
    public void WatchADsdPlayerLife(float amount)
    {
        nowOil += amount;
    }

    /// <summary>Burns fuel for deltaTime seconds of driving; false once the tank is empty.</summary>
    public bool UseOil(float deltaTime)
    {
        nowOil -= useOilSpeed * deltaTime;
        if (nowOil > 0)
        {
            return true;
        }
        if (postOnBuyOil)
        {
            postOnBuyOil = false;
            NotificationCenter.DefaultCenter.PostNotification(this, "OnBuyOil");
        }
        return false;
    }

    /// <summary>Seconds left of the unlimited fuel bought with real money, 0 when none.</summary>
    public float RemainTime_24Hour
    {
        get
        {
            if (PlayerPrefs.GetInt(realMoneyBuy_Oil, 0) == 0)
            {
                return 0;
            }
            // Same scale as the stored end: day of year * 86400 + seconds of the day.
            double end = double.Parse(PlayerPrefs.GetString(futureTime_24Hour_Oil, "0"));
            double now = DateTime.Now.DayOfYear * 86400 + DateTime.Now.TimeOfDay.TotalSeconds;
            return Mathf.Max(0, (float)(end - now));
        }
    }

    /// <summary>Shows seconds as mm:ss, or hh:mm:ss from one hour up.</summary>
    public void SetTime(Text text, float seconds)
    {
        SpecialOfferTime.SetTime(text, seconds);
    }
}
