using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Polls reward-ad readiness every frame and swaps texts, sprite and shown objects to match.
/// </summary>
public class RewardWatchAdButton : SDKComponent {

	public bool adStateFlag;

	public Text adStateAvailableText;
	public Text adStateNoAvailableText;
	public Image adStateImage;
	public Sprite availableSprite;
	public Sprite noAvailableSprite;
	public System.Action availableAction;
	public System.Action noAvailableAction;
	public System.Action finishWatchAdAction;
	public System.Action<RewardWatchAdButton> availableActionButton;
	public System.Action<RewardWatchAdButton> noAvailableActionButton;
	public System.Action<RewardWatchAdButton> finishWatchAdActionButton;

	public bool preAdStateFalg=true;

	public bool showNoVailableAdDialog=true;//提示无广告弹窗显示

	public bool issetnativesize=true;//设置图片是否原始大小

    public GameObject hasAdShow;
    public GameObject noAdShow;
    void Awake()
	{
		SetAdState();
	}

	void Update()
	{
        adStateFlag = SDKManager.Instance().IsRewardAdReady();
        // Redraws only when readiness changes, not every frame.
        if (preAdStateFalg!=adStateFlag) {
			SetAdState ();
		}
	}
	
	[ContextMenu("SetAdState")]
	public void SetAdState()
	{
		if (adStateNoAvailableText != null) {
			adStateNoAvailableText.gameObject.SetActive (!adStateFlag);
		}
		if (adStateAvailableText != null) {
			adStateAvailableText.gameObject.SetActive (adStateFlag);
		}
		// hasAdShow and noAdShow are toggled only when adStateImage is set, and both must then be
		// assigned.
		if (adStateImage != null) {
			// set new icon
			if (adStateFlag) {
                adStateImage.sprite = availableSprite;
                hasAdShow.SetActive(true);
                noAdShow.SetActive(false);
            }
            else {
				
				adStateImage.sprite = noAvailableSprite;
                hasAdShow.SetActive(false);
                noAdShow.SetActive(true);

            }
            if (issetnativesize) {
				adStateImage.SetNativeSize ();
			}
		}

		preAdStateFalg = adStateFlag;
	}

	/// <summary>
	/// Both plain and button callbacks fire. With no ad ready, the connection dialog also shows
	/// unless showNoVailableAdDialog is off.
	/// </summary>
	public void OnClickWatchVideo()
	{
		if (adStateFlag) {
			if (availableAction != null) {
				availableAction ();
			}
			if (availableActionButton != null) {
				availableActionButton (this);
			}
		} else {
			if (noAvailableAction != null) {
				noAvailableAction ();
			}
			if (noAvailableActionButton != null) {
				noAvailableActionButton (this);
			}

			if (showNoVailableAdDialog) {
				OnClickNoAvailableVideo ();
			}
		}
	}

    public void OnClickNoAvailableVideo()
    {
        InfoWindowsCtrl.AddInfo(this.gameObject, "Please check your internet connection", string.Empty, true, string.Empty, string.Empty);
    }

    /// <summary>
    /// Invoked by the SDK base class once the reward ad finishes.
    /// </summary>
    public override void OnRewardAdCompleted()
	{
		if (finishWatchAdAction != null) {
			finishWatchAdAction ();
		}
		if (finishWatchAdActionButton != null) {
			finishWatchAdActionButton (this);
		}
	}
}
