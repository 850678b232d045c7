/*
 * Loops this renderer's colour through red, green and yellow at half brightness, 0.3 s each, and
 * stops the loop and frees the material on destroy.
 */
using DG.Tweening;
using UnityEngine;

public class ColorDoor : MonoBehaviour
{
    private Material mat;
    private Sequence s;

	void Start ()
	{
	    // Accessing .material gives this renderer its own instance, which is why OnDestroy
	    // destroys it.
	    mat = GetComponent<Renderer>().material;
        s = DOTween.Sequence();
        s.Append(mat.DOColor(Color.red*0.5f, 0.3f));
        s.Append(mat.DOColor(Color.green*0.5f, 0.3f));
        s.Append(mat.DOColor(Color.yellow*0.5f, 0.3f));
        // -1 loops forever, until OnDestroy kills it.
        s.SetLoops(-1).SetEase(Ease.Linear);
	}

	void OnDestroy ()
	{
	    s.Kill();
	    Destroy(mat);
	}
}
