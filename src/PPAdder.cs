using GameDataEditor;
using UnityEngine;

/// <summary>
/// Player lives (the user data's gamePP): one more after every addLifeTime seconds while below
/// maxPP. Keeps the "playerLife" pref, which the lives row reads, equal to gamePP.
/// </summary>
public class PPAdder : MonoBehaviour
{
    static PPAdder instance;

    public float addLifeTime = 600;
    public float nowLifeWaitTime;

    public static PPAdder GetSington()
    {
        if (instance == null)
        {
            instance = new GameObject("PPAdder").AddComponent<PPAdder>();
            DontDestroyOnLoad(instance.gameObject);
        }
        return instance;
    }

    void Awake()
    {
        nowLifeWaitTime = addLifeTime;
        SaveLife();
    }

    void Update()
    {
        GDEUserDataData user = Main.Sington().GetUserData();
        if (user.gamePP < user.maxPP)
        {
            nowLifeWaitTime -= Time.unscaledDeltaTime;
            if (nowLifeWaitTime <= 0)
            {
                nowLifeWaitTime += addLifeTime;
                user.gamePP += 1;
            }
        }
        else
        {
            nowLifeWaitTime = addLifeTime;
        }
        SaveLife();
    }

    public void AddPlayerLife(int count)
    {
        Main.Sington().GetUserData().gamePP += count;
        SaveLife();
    }

    void SaveLife()
    {
        PlayerPrefs.SetInt("playerLife", Main.Sington().GetUserData().gamePP);
    }
}
