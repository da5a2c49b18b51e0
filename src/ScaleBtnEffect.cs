using UnityEngine;

/// <summary>
/// The press effect on buttons: the object shows smaller while it is pressed, and its scale comes
/// back on release.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {
	Vector3 scale;
	void OnMouseDown () {
		scale = transform.localScale;
		transform.localScale = scale * 0.9f;
	}
	void OnMouseUp () {
		transform.localScale = scale;
	}
}
