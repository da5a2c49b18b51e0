/*
 * Sets up a feeding screen: Start dresses three sprites from flags on the GameManager singleton,
 * then after 0.3 seconds enables dragging of the first bite. Eat2 and Eat3 are public and, like
 * eat1, make the Arrow2 sprite opaque and attach EatingDrag to the next bite object. NextCome
 * brings the Next button on screen with effects and sound. clickNext records Level4Lock in
 * PlayerPrefs and loads another scene. eat1 and clickNext are private and nothing in this file
 * calls clickNext.
 */
using UnityEngine;

public class Eating : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The M flags set dress1, the B flags dress2 and the C flags dress3. Checks run from 1 to
		// 7 and each later match overwrites the same slot, so the highest-numbered true flag wins.
		// For example, with M1 and M3 true, dress1 gets "1M" and then "3M", and ends on "3M". A
		// slot with no true flag keeps its scene sprite.
		if (GameManager.Instance.M1)
			GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1M"));
		if (GameManager.Instance.B1)	
			GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1B"));
		if (GameManager.Instance.C1)	
			GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1C"));
		if (GameManager.Instance.M2)	
			GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2M"));
		if (GameManager.Instance.B2)	
			GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2B"));
		if (GameManager.Instance.C2)	
			GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2c"));
		if (GameManager.Instance.M3)	
			GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3M"));
		if (GameManager.Instance.B3)	
			GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3B"));
		if (GameManager.Instance.C3)	
			GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3C"));
		if (GameManager.Instance.M4)	
			GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4M"));
		if (GameManager.Instance.B4)	
			GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4B"));
		if (GameManager.Instance.C4)	
			GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4c"));
		if (GameManager.Instance.M5)	
			GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5M"));
		if (GameManager.Instance.B5)	
			GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5B"));
		if (GameManager.Instance.C5)	
			GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5C"));
		if (GameManager.Instance.M6)	
			GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6M"));
		if (GameManager.Instance.B6)	
			GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6B"));
		if (GameManager.Instance.C6)	
			GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6C"));
		if (GameManager.Instance.M7)	
			GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("7M"));
		if (GameManager.Instance.B7)	
			GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("7B"));
		if (GameManager.Instance.C7)	
			GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("7c"));
		// Invoke looks the method up by its name string, so renaming eat1 breaks this call without
		// a compile error.
		Invoke("eat1", 0.3f);
	}
	void eat1()
	{
		// Color(1, 1, 1, 1) is white at full alpha, so the sprite shows with its own texture
		// colours and fully opaque.
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		// Only bite1 is made draggable here. bite2 and bite3 wait for Eat2 and Eat3.
		GameObject.Find("bite1").AddComponent<EatingDrag>();
	}
	/// <summary>
	/// Same steps as eat1, but for bite2.
	/// </summary>
	public void Eat2 ()
	{
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("bite2").AddComponent<EatingDrag>();
	}
	/// <summary>
	/// Same steps as eat1, but for bite3.
	/// </summary>
	public void Eat3 ()
	{
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("bite3").AddComponent<EatingDrag>();
	}
	public void NextCome()
	{
		// Tweens Next to (3.78, -2.5) over 0.3 seconds with an elastic ease-out.
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x", 3.78f, "y", -2.5f, "time", 0.3f, "easeType", iTween.EaseType.easeOutElastic, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		// Enables the tk2dButton on Next so it accepts clicks once it is on screen.
		GameObject.Find("Next").GetComponent<tk2dButton>().enabled = true;
		// AddComponent attaches a fresh ScaleBtnEffect each time this runs.
		GameObject.Find("Next").AddComponent<ScaleBtnEffect>().enabled = true;
		// Plays the Hit_03 particle burst and the finalS and task audio sources together with the
		// button's arrival.
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalS").GetComponent<AudioSource>().Play();
		GameObject.Find("task").GetComponent<AudioSource>().Play();

	}
	void clickNext()
	{
		// A stored value of 0, or a key that is absent (GetInt then returns its default of 0), is
		// set to 1. Any other stored value is left unchanged.
		if(PlayerPrefs.GetInt("Level4Lock")==0)
		{
			PlayerPrefs.SetInt("Level4Lock", 1);
			Debug.Log("kuch");
		}
		// Loads the scene at build index 2 whether or not the lock value changed.
		Application.LoadLevel(2);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
