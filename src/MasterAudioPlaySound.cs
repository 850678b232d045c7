using UnityEngine;
using DarkTonic.MasterAudio;

public class MasterAudioPlaySound : MonoBehaviour { 

	public string audioGroupName;
	
	#region Public
	/// <summary>
	/// Plays the Master Audio group named in audioGroupName.
	/// </summary>
	public void PlaySound()
	{
		MasterAudio.PlaySound(audioGroupName);
	}
	
	#endregion
	
}
