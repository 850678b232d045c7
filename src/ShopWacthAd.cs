using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Coin ad with a cooldown. Each completion stores a deadline 10 minutes ahead, and every third
/// completion locks watching until it passes.
/// </summary>
public class ShopWacthAd : SDKComponent
{

	public bool nowAdState = false;
	public int coinCount = 1000;
	public bool wait = false;
	public double lastTime = 0;
	public Text text;

	void Start ()
	{
		nowAdState = SDKManager.Instance ().IsRewardAdReady ();

		// CanWatch 0 means a cooldown is running, and LastReTime then holds its end time.
		if (PlayerPrefs.GetInt ("CanWatch", 1) == 1) {
			if (nowAdState) {
				UITween.SetTweenTarget ("WatchAd");
				UITween.SetTweenHide ("NoAdToWatch");
				UITween.SetTweenHide ("Wait");
			} else {
				UITween.SetTweenHide ("WatchAd");
				UITween.SetTweenTarget ("NoAdToWatch");
				UITween.SetTweenHide ("Wait");
			}
		} else {
			lastTime = double.Parse (PlayerPrefs.GetString ("LastReTime"));
			wait = true;
			UITween.SetTweenHide ("WatchAd");
			UITween.SetTweenHide ("NoAdToWatch");
			UITween.SetTweenTarget ("Wait");
		}
	}

	void Update ()
	{
		if (!nowAdState) {
			if (SDKManager.Instance ().IsRewardAdReady ()) {
				nowAdState = true;
				if (!wait) {
					UITween.SetTweenTarget ("WatchAd");
					UITween.SetTweenHide ("NoAdToWatch");
					UITween.SetTweenHide ("Wait");
				}
			} 
		}

		if (wait) {
			// Same seconds scale as the stored deadline: seconds since 0001-01-01, so it runs on
			// across the new year.
			float sec = (float)(lastTime - DateTime.Now.Ticks / (double)TimeSpan.TicksPerSecond);
			// Rounds up, so 61 seconds left shows 2.
			int min = (int)Mathf.Ceil (sec / 60);
			text.text = "" + min;

			if (sec <= 0) {
				wait = false;
				PlayerPrefs.SetInt ("CanWatch", 1);
				if (nowAdState) {
					UITween.SetTweenTarget ("WatchAd");
					UITween.SetTweenHide ("NoAdToWatch");
					UITween.SetTweenHide ("Wait");
				} else {
					UITween.SetTweenHide ("WatchAd");
					UITween.SetTweenTarget ("NoAdToWatch");
					UITween.SetTweenHide ("Wait");
				}
			}
		}
	}
	/// <summary>
	/// 重新观看视频按键按下
	/// </summary>
	public void OnWatchVideo ()
	{
        SDKManager.Instance().WatchRewardAd(this);
    }



	/// <summary>
	/// 视频看完完毕，获得金币
	/// </summary>
	public override void OnRewardAdCompleted ()
	{
        GoogleAnalyticsV4.instance.LogEvent("Watch Free Coin Ad", "Coin Count :" + coinCount.ToString() + " --> Time : " + Time.time, "money", 0);
        Debug.Log(this.gameObject.name + "OnUnityVideoAdCompleted -> Add Coin Count :" + coinCount);
        ChangeCoin (coinCount);
        PlayerPrefs.SetString ("LastReTime", (DateTime.Now.Ticks / (double)TimeSpan.TicksPerSecond + 10 * 60).ToString ());
		PlayerPrefs.SetInt ("CanWatchTimes", PlayerPrefs.GetInt ("CanWatchTimes", 0) + 1);
		// The counter resets with the lock, so the next cycle again allows three ads.
		if (PlayerPrefs.GetInt ("CanWatchTimes", 0) >= 3) {
			PlayerPrefs.SetInt ("CanWatch", 0);
			PlayerPrefs.SetInt ("CanWatchTimes", 0);
			wait = true;
		} else {
			wait = false;
		}
		// Forces readiness to be polled again, so the watch button returns once the next ad loads.
		nowAdState = false;
		lastTime = double.Parse (PlayerPrefs.GetString ("LastReTime"));
		UITween.SetTweenHide ("WatchAd");
		UITween.SetTweenHide ("NoAdToWatch");
		UITween.SetTweenTarget ("Wait");
	}


	public void ChangeCoin (int count)
	{
		Main.Sington ().GetUserData ().money += count;
	}
}
