using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts an icon on the image and sizes the image to the icon.
/// </summary>
public class ImageSpriteSizeSetter : MonoBehaviour {
    public Image image;

    public void SetSprite(Sprite sprite)
    {
        if (image == null)
            image = GetComponent<Image>();
        if (image == null)
            return;
        image.sprite = sprite;
        image.SetNativeSize();
    }
}
