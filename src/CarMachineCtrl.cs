using System.Collections.Generic;
using UnityEngine;

// The car's driving controls; controlUis follow CtrlChoose's order (buttons, steering wheel, tilt).
public class CarMachineCtrl : MonoBehaviour
{
    public List<Transform> controlUis = new List<Transform>();
    public Transform carControlUi;

    void Awake()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashCtrl");
        FreashCtrl();
    }

    // Shows the control the player chose, keeping the controls hidden while the HUD hides them.
    void FreashCtrl()
    {
        if (controlUis.Count == 0)
        {
            return;
        }
        bool shown = carControlUi == null || carControlUi.gameObject.activeSelf;
        int chosen = Mathf.Clamp(PlayerPrefs.GetInt("CtrlType"), 0, controlUis.Count - 1);
        for (int i = 0; i < controlUis.Count; i++)
        {
            controlUis[i].gameObject.SetActive(false);
        }
        carControlUi = controlUis[chosen];
        carControlUi.gameObject.SetActive(shown);
    }
}
