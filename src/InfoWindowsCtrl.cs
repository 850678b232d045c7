using UnityEngine;

/// <summary>
/// A message dialog. Its yes and no buttons call the named method on the target object through
/// SendMessage (an empty name calls nothing) and close the dialog. onlyOk shows a single OK button,
/// which answers as yes.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour
{
    public GameObject target;
    public string message;
    public string yesMethod;
    public string noMethod;
    public bool onlyOk;
    public string title;

    public static InfoWindowsCtrl AddInfo(GameObject target, string message, string yesMethod, bool onlyOk = false, string noMethod = "", string title = "")
    {
        var info = new GameObject("InfoWindow").AddComponent<InfoWindowsCtrl>();
        info.target = target;
        info.message = message;
        info.yesMethod = yesMethod;
        info.onlyOk = onlyOk;
        info.noMethod = noMethod;
        info.title = title;
        return info;
    }

    public void Yes()
    {
        Answer(yesMethod);
    }

    public void No()
    {
        Answer(noMethod);
    }

    void Answer(string method)
    {
        if (target != null && !string.IsNullOrEmpty(method))
        {
            target.SendMessage(method);
        }
        Destroy(gameObject);
    }
}
