/*
 * Sets up the level-select screen. On start it requests an interstitial ad and starts a ping-pong
 * rotation on the monkey. For levels 2 to 4 it reads a saved lock flag from PlayerPrefs, then
 * enables or disables that level's button and collider and shows or hides its padlock sprite.
 * Level 1 is always enabled. Each click method loads a scene by build index.
 */
using UnityEngine;

public class LevelSele : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		TsAdsManager.ShowAdmobInterstitial();
		
		iTween.RotateTo(GameObject.Find("monkey"),iTween.Hash("Z",-18.3f,"time",1.0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		//lock Level 2=========
		if(PlayerPrefs.GetInt("Level2Lock")==0){
			GameObject.Find("L2").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("L2").GetComponent<BoxCollider>().enabled=false;//not touchobox
			
			// Alpha 1 shows the padlock; the unlocked branch sets alpha 0, which hides it while
			// the object stays in the scene.
			GameObject.Find("lock").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);//Lock
		}
		if(PlayerPrefs.GetInt("Level2Lock")==1){
			GameObject.Find("L2").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("L2").GetComponent<BoxCollider>().enabled=true;
			// Only unlocked buttons get the scale effect, so a locked level has no press animation
			// as well as no input.
			GameObject.Find("L2").AddComponent<ScaleBtnEffect>();
			
			GameObject.Find("lock").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		}
		//=====================
		//lock Level 3=========
		if(PlayerPrefs.GetInt("Level3Lock")==0){
			GameObject.Find("L3").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("L3").GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("lock2").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Level3Lock")==1){
			GameObject.Find("L3").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("L3").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("L3").AddComponent<ScaleBtnEffect>();
			
			GameObject.Find("lock2").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		}
		//=====================
		//lock Level 4=========
		if(PlayerPrefs.GetInt("Level4Lock")==0){
			GameObject.Find("L4").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("L4").GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("lock3").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		}
		if(PlayerPrefs.GetInt("Level4Lock")==1){
			GameObject.Find("L4").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("L4").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("L4").AddComponent<ScaleBtnEffect>();
			
			GameObject.Find("lock3").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		}
		//=====================
		//Level 1---------------
		GameObject.Find("L1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("L1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("L1").AddComponent<ScaleBtnEffect>();
		//----------------------
	}
	
	void clickL1(){
		// Scene indices are not consecutive (L1→3, L2→4, L3→6, L4→8), so they must match the build
		// settings order.
		Application.LoadLevel(3);
	}
	
	void clickL2(){
		Application.LoadLevel(4);
	}
	
	void clickL3(){
		Application.LoadLevel(6);
	}
	
	void clickL4(){
		Application.LoadLevel(8);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
