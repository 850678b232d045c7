using UnityEngine;

public class freetips : MonoBehaviour {

	public GameObject FreePanel;

	/// <summary>
	/// Shows the FreeModePanel tween, then destroys FreePanel for the rest of this scene.
	/// </summary>
	public void OnClick()
	{
		UITween.ShowTween ("FreeModePanel");
		Destroy (FreePanel);
	}
}
