/*
 * Shows a mission result text and switches on the success or fail marker matching isSuccess.
 * infoText must be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionInfoUI : MonoBehaviour
{
    public Text infoText;
    public GameObject successObj;
    public GameObject failObj;

    public void ShowInfo(string info, bool isSuccess)
    {
        gameObject.SetActive(true);
        infoText.text = info;
        if (successObj != null) successObj.SetActive(isSuccess);
        if (failObj != null) failObj.SetActive(!isSuccess);
    }
}
