using UnityEngine;

public class Loading : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Because the tween is speed based, its length depends on how far bar2 starts from the
		// target. When it arrives, LoadNext runs on this object.
		iTween.MoveTo(GameObject.Find("bar2"),iTween.Hash("x",3.11f,"y",-1.9f,"speed",1.5f,"easeType",iTween.EaseType.linear,"oncomplete","LoadNext","oncompletetarget",gameObject));
	}
	
	void LoadNext(){
		// Scene index 2 must be the main menu in the build order.
		Application.LoadLevel(2);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
