/*
 * Persists the player's choice among three control schemes under "CtrlType" and activates only the
 * marker object at the chosen index.
 */
using UnityEngine;

public class CtrlChoose : MonoBehaviour
{
    public enum CtrlType
    {
        Buttons,
        SteeringWheel,
        Tilt
    }

    public CtrlType nowType;

    public GameObject[] yess;
    public int nowChoose = 0;

	void Start ()
	{
	    // Defaults to 0 when the key is unset. nowType is not restored here, only set in Choose.
	    nowChoose = PlayerPrefs.GetInt("CtrlType");
	    Freash();
	}

    void Freash()
    {
        for (int i = 0; i < yess.Length; i++)
        {
            yess[i].SetActive(false);
        }
        // The stored index must be within yess, or this throws.
        yess[nowChoose].SetActive(true);
    }


    public void Choose1()
    {
        Choose(0);
    }
    public void Choose2()
    {
        Choose(1);
    }
    public void Choose3()
    {
        Choose(2);
    }

    public void Choose(int id)
    {
        nowChoose = id;
        PlayerPrefs.SetInt("CtrlType", nowChoose);
        nowType = (CtrlType)id;
        Freash();
    }
}
