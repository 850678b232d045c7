using UnityEngine;

// Red dot on the garage button while the money reaches the HUD's unlock price.
public class GarageRedShow : MonoBehaviour
{
    public GameObject redDot;

    public void Init()
    {
        FreshState();
    }

    public void FreshState()
    {
        if (redDot != null)
        {
            redDot.SetActive(Main.Sington().GetUserData().money >= GetComponent<CarParkUICtrl>().unlockPrice);
        }
    }
}
