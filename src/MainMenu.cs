/*
 * Runs the main menu. On start it leaves fullscreen, starts the background music only if it is not
 * already playing, and launches looping cloud, cat and monkey tweens. It then enables the play and
 * rate buttons and plays three character sounds. Each frame it forces landscape and, when Escape
 * is released, slides the quit popup in and disables both buttons. No slides the popup back out
 * and re-enables the buttons, while Yes quits.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Screen.fullScreen=false;
		// Checking isPlaying first keeps a track that is already running from restarting at its
		// beginning.
		if(!GameObject.Find("bgS").GetComponent<AudioSource>().isPlaying){GameObject.Find("bgS").GetComponent<AudioSource>().Play();}
		//Tween-----
		
		//cloud
		iTween.MoveTo(GameObject.Find("cloud1"),iTween.Hash("x",5.9f,"speed",1.0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud2"),iTween.Hash("x",7.1f,"speed",1.0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.loop));
		//cat
		iTween.MoveTo(GameObject.Find("cat"),iTween.Hash("x",-5.16f,"y",-0.36f,"time",4f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("monkey"),iTween.Hash("x",-1.51f,"y",-1.84f,"time",2.0f,"easetype",iTween.EaseType.easeOutBounce,"loopType",iTween.LoopType.loop));
		//--------
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Rate").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("monS").GetComponent<AudioSource>().Play();
		GameObject.Find("rabiS").GetComponent<AudioSource>().Play();
		GameObject.Find("CatS").GetComponent<AudioSource>().Play();
	}
	//when click===============
	void clickPlay(){
		Application.LoadLevel(1);//Select Level
	}
		
	void clickRate(){
		TsAdsManager.RateUs();
	}
	public void Yes(){
		Application.Quit();
	}
		
	public void No(){
		// Sends the popup back to x 10.6, its dismissed position, over 1.5 seconds with elastic
		// easing.
		iTween.MoveTo(GameObject.Find("pop"),iTween.Hash("x",10.6f,"y",0f,"time",1.5f,"easeType",iTween.EaseType.easeOutElastic,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Rate").GetComponent<tk2dButton>().enabled = true;
	}
	//===========================
	// Update is called once per frame
	void Update () {
		// Assigned every frame, so landscape is reapplied continually rather than set once.
		Screen.orientation=ScreenOrientation.Landscape;
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			iTween.MoveTo(GameObject.Find("pop"),iTween.Hash("x",0.52f,"y",-0.206f,"time",1.5f,"easeType",iTween.EaseType.easeOutElastic,"oncomplete","","oncompletetarget",gameObject));
			// With the popup shown, play and rate stay disabled so they cannot fire behind it
			// until No enables them again.
			GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Rate").GetComponent<tk2dButton>().enabled = false;
		}
	}
}
