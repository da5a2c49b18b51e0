using UnityEngine;

/// <summary>
/// Lets a bite be dragged. Dropped within 1 unit of Arrow2 it is eaten and the meal goes on in
/// Eating; dropped anywhere else it goes back to where it stood.
/// </summary>
public class EatingDrag : MonoBehaviour {
	Vector3 startPos;
	// Use this for initialization
	void Start () {
		startPos = transform.position;
	}
	void OnMouseDrag () {
		Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(pos.x, pos.y, transform.position.z);
	}
	void OnMouseUp () {
		if (Vector2.Distance(transform.position, GameObject.Find("Arrow2").transform.position) > 1f) {
			transform.position = startPos;
			return;
		}
		GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// Each bite is dropped once, so the drag goes before the next bite is handed out.
		Destroy(this);
		Eating eating = FindObjectOfType<Eating>();
		if (gameObject.name == "bite1") eating.Eat2();
		if (gameObject.name == "bite2") eating.Eat3();
		if (gameObject.name == "bite3") eating.NextCome();
	}
}
