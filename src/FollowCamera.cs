using UnityEngine;

// Camera rig that sits on its target; its child objects are the camera views, one active.
public class FollowCamera : MonoBehaviour
{
    public Transform target;
    public string nowCameraName;

    public void ChangeCameraByName(string cameraName, bool immediately)
    {
        nowCameraName = cameraName;
        for (int i = 0; i < transform.childCount; i++)
        {
            var view = transform.GetChild(i);
            view.gameObject.SetActive(view.name == cameraName);
        }
        if (immediately)
        {
            Follow();
        }
    }

    void Update()
    {
        Follow();
    }

    void Follow()
    {
        if (target)
        {
            transform.position = target.position;
        }
    }
}
