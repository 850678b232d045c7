using UnityEngine;

/// <summary>
/// Holds four button references; Start and Update do nothing.
/// </summary>
public class paueCheck : MonoBehaviour {
    public GameObject exitButton;
    public GameObject menuButton;
	public GameObject retryButton;
	public GameObject continuButton;

	void Start () {
	
	}
	
	void Update () {
		

	}
}
