using UnityEngine;
using DarkTonic.MasterAudio;

public class setrssss: MonoBehaviour {

	void Start () {
	

	}

	void Init()
	{
		// Loads the scene registered under the name "1".
		Application.LoadLevel("1");
	}

	void Update () {
	
	}
}
