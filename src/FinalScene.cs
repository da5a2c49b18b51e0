/*
 * Runs the closing scene as a chain of timed steps: three characters, ch1 to ch3, walk in one
 * after another, each opens a bubble, and FinalDrag components are added first to a pet and then
 * to a cash object. Start paints the three dress slots from the outfit flags on
 * GameManager.Instance, then starts the chain. Steps are linked by method name through iTween
 * oncomplete callbacks and Invoke, all aimed at this GameObject. The public pet*Out and Cash*Save
 * methods have no caller in this class. The third cash click brings in the home, replay and rate
 * buttons and clears every outfit flag.
 */
using UnityEngine;

public class FinalScene : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {
        // The three cash buttons start disabled so they cannot be clicked before the matching
        // Cash*Save enables them. Each Find here returns null, and the chained call throws, if the
        // named object is missing from the scene.
        GameObject.Find("cash").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cash11").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cash111").GetComponent<tk2dButton>().enabled = false;
        // The flags are tested in order 1 to 7, and each true flag replaces that slot's sprite, so
        // the highest true number wins. With M1 and M3 both true, dress1 is set to 1M and then to
        // 3M. A slot with no true flag keeps the sprite it has in the scene.
        if (GameManager.Instance.M1)
        {
            GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1M"));
        }
        if (GameManager.Instance.B1)
        {
            GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1B"));
        }
        if (GameManager.Instance.C1)
        {
            GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1C"));
        }

        if (GameManager.Instance.M2)
        {
            GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2M"));
        }
        if (GameManager.Instance.B2)
        {
            GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2B"));
        }
        if (GameManager.Instance.C2)
        {
            GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2c"));
        }

        if (GameManager.Instance.M3)
        {
            GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3M"));
        }
        if (GameManager.Instance.B3)
        {
            GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3B"));
        }
        if (GameManager.Instance.C3)
        {
            GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3C"));
        }

        if (GameManager.Instance.M4)
        {
            GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4M"));
        }
        if (GameManager.Instance.B4)
        {
            GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4B"));
        }
        if (GameManager.Instance.C4)
        {
            GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4c"));
        }

        if (GameManager.Instance.M5)
        {
            GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5M"));
        }
        if (GameManager.Instance.B5)
        {
            GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5B"));
        }
        if (GameManager.Instance.C5)
        {
            GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5C"));
        }

        if (GameManager.Instance.M6)
        {
            GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6M"));
        }
        if (GameManager.Instance.B6)
        {
            GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6B"));
        }
        if (GameManager.Instance.C6)
        {
            GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6C"));
        }

        if (GameManager.Instance.M7)
        {
            GameObject.Find("dress1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("7M"));
        }
        if (GameManager.Instance.B7)
        {
            GameObject.Find("dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("7B"));
        }
        if (GameManager.Instance.C7)
        {
            GameObject.Find("dress3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("7c"));
        }
        // Starts the chain. ch1 moves to (1.92, -1.03) over 3 seconds, then iTween calls pop1Show
        // on this GameObject by name, so renaming that method breaks the sequence without a
        // compile error.
        iTween.MoveTo(GameObject.Find("ch1"), iTween.Hash("x", 1.92f, "y", -1.03f, "time", 3f, "easetype", iTween.EaseType.linear,
       "oncomplete", "pop1Show",
       "oncompletetarget", gameObject));
    }

    void pop1Show()
    {
        // Waits 0.4 seconds, then grows the bubble to full size over 0.4 seconds before calling
        // AddDrag1. The pet can therefore only gain its components about 0.8 seconds after ch1
        // stops.
        iTween.ScaleTo(GameObject.Find("pop"), iTween.Hash("x", 1, "y", 1f, "time", 0.4f, "delay", 0.4f, "easetype", iTween.EaseType.linear,
       "oncomplete", "AddDrag1",
       "oncompletetarget", gameObject));

    }
    void AddDrag1()
    {

        // Only the first bubble is shrunk back to zero here, after a 4 second delay. The empty
        // oncomplete name means nothing runs when that shrink finishes. pop2 and pop3 are not
        // scaled down anywhere in this class.
        iTween.ScaleTo(GameObject.Find("pop"), iTween.Hash("x", 0, "y", 0f, "time", 0.4f, "delay", 4f, "easetype", iTween.EaseType.linear,
       "oncomplete", "",
       "oncompletetarget", gameObject));
        // The pet gains its scale effect and FinalDrag only now, after the bubble has opened.
        GameObject.Find("pet1").AddComponent<ScaleBtnEffect>();
        GameObject.Find("pet1").AddComponent<FinalDrag>();

    }

    /// <summary>
    /// Springs the first cash object to (3.31, -0.52) with an elastic ease in 0.3 seconds, then
    /// makes it draggable through AddDragCash1.
    /// </summary>
    public void pet1Out()
    {
        iTween.MoveTo(GameObject.Find("cash"), iTween.Hash("x", 3.31f, "y", -0.52f, "time", .3f, "easetype", iTween.EaseType.easeOutElastic,
      "oncomplete", "AddDragCash1",
      "oncompletetarget", gameObject));


    }
    void AddDragCash1()
    {
        // Sets Arrow2 to opaque white. The same arrow object is used again in all three rounds.
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("cash").AddComponent<FinalDrag>();
    }
    /// <summary>
    /// Turns on the cash button that Start disabled and stops the monkeyS sound.
    /// </summary>
    public void Cash1Save()
    {
        GameObject.Find("cash").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cash").AddComponent<ScaleBtnEffect>().enabled = true;
        GameObject.Find("monkeyS").GetComponent<AudioSource>().Stop();

    }
    /// <summary>
    /// Private, with no caller in this class, so it can only be reached by name through Unity
    /// messaging. The button is disabled first so a second click cannot schedule ch2Come twice.
    /// iTween.Stop halts any tween still running on the cash, which is then hidden with zero alpha
    /// rather than destroyed.
    /// </summary>
    void clickCash1()
    {

        GameObject.Find("cash").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("cash"));
        GameObject.Find("cash").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // Timing: the 0.4 second Invoke delay plus the 1 second tween delay mean ch1 starts to
        // leave 1.4 seconds after the click and reaches x 5.42 at about 2.4 seconds.
        Invoke("ch2Come", 0.4f);
        GameObject.Find("coin").GetComponent<ParticleSystem>().Play();

    }
    void ch2Come()
    {
        iTween.MoveTo(GameObject.Find("ch1"), iTween.Hash("x", 5.42f, "y", -1.03f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear,
      "oncomplete", "ch2Enter",
      "oncompletetarget", gameObject));
        // Plays when ch2Come runs, 0.4 seconds after the click, not when the delayed move begins.
        GameObject.Find("task").GetComponent<AudioSource>().Play();
    }

    void ch2Enter()
    {

        // ch2 takes the same 3 second path to (1.92, -1.03) that ch1 took, so the bubble and drag
        // steps repeat for round two.
        iTween.MoveTo(GameObject.Find("ch2"), iTween.Hash("x", 1.92f, "y", -1.03f, "time", 3f, "easetype", iTween.EaseType.linear,
      "oncomplete", "pop2Show",
      "oncompletetarget", gameObject));
    }
    void pop2Show()
    {
        iTween.ScaleTo(GameObject.Find("pop2"), iTween.Hash("x", 1, "y", 1f, "time", 0.4f, "delay", 0.4f, "easetype", iTween.EaseType.linear,
      "oncomplete", "AddDrag2",
      "oncompletetarget", gameObject));

    }
    void AddDrag2()
    {
        // Unlike AddDrag1, this leaves pop2 at full size.
        GameObject.Find("pet2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("pet2").AddComponent<FinalDrag>();

    }

    public void pet2Out()
    {
        // Matches pet1Out, except that cash11 waits 1 second before it springs into place.
        iTween.MoveTo(GameObject.Find("cash11"), iTween.Hash("x", 3.31f, "y", -0.52f, "time", .3f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic,
      "oncomplete", "AddDragCash2",
      "oncompletetarget", gameObject));
    }
    void AddDragCash2()
    {
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("cash11").AddComponent<FinalDrag>();
    }

    public void Cash2Save()
    {
        GameObject.Find("cash11").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cash11").AddComponent<ScaleBtnEffect>().enabled = true;
        // Round two stops the rabii sound where round one stopped monkeyS.
        GameObject.Find("rabii").GetComponent<AudioSource>().Stop();

    }
    void clickCash2()
    {

        GameObject.Find("cash11").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("cash11"));
        GameObject.Find("cash11").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        // Unlike clickCash1, this handler plays the task sound at the click, and ch3Come plays it
        // again 0.4 seconds later.
        Invoke("ch3Come", 0.4f);
        GameObject.Find("coin").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
    }
    void ch3Come()
    {
        // ch2 leaves with the same 1 second delay and 1 second move to x 5.42 used for ch1, and
        // ch3Enter then brings in the last character.
        iTween.MoveTo(GameObject.Find("ch2"), iTween.Hash("x", 5.42f, "y", -1.03f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear,
      "oncomplete", "ch3Enter",
      "oncompletetarget", gameObject));
        GameObject.Find("task").GetComponent<AudioSource>().Play();
    }

    void ch3Enter()
    {

        iTween.MoveTo(GameObject.Find("ch3"), iTween.Hash("x", 1.92f, "y", -1.03f, "time", 3f, "easetype", iTween.EaseType.linear,
      "oncomplete", "pop3Show",
      "oncompletetarget", gameObject));
    }
    void pop3Show()
    {
        iTween.ScaleTo(GameObject.Find("pop3"), iTween.Hash("x", 1, "y", 1f, "time", 0.4f, "delay", 0.4f, "easetype", iTween.EaseType.linear,
      "oncomplete", "AddDrag3",
      "oncompletetarget", gameObject));

    }
    void AddDrag3()
    {

        GameObject.Find("pet3").AddComponent<ScaleBtnEffect>();
        GameObject.Find("pet3").AddComponent<FinalDrag>();

    }
    public void pet3Out()
    {
        // Same path and elastic ease as the first two cash moves, with a 1 second delay as in
        // pet2Out.
        iTween.MoveTo(GameObject.Find("cash111"), iTween.Hash("x", 3.31f, "y", -0.52f, "time", .3f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic,
      "oncomplete", "AddDragCash3",
      "oncompletetarget", gameObject));

    }
    void AddDragCash3()
    {
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("cash111").AddComponent<FinalDrag>();
    }

    public void Cash3Save()
    {
        GameObject.Find("cash111").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cash111").AddComponent<ScaleBtnEffect>().enabled = true;
        // Round three stops the catS sound.
        GameObject.Find("catS").GetComponent<AudioSource>().Stop();
    }
    /// <summary>
    /// Ends the chain instead of calling in a further character. After hiding cash111 as the other
    /// click handlers do, it springs home, Repl and Rate into a row at y 0.86 and enables their
    /// buttons.
    /// </summary>
    void clickCash3()
    {

        GameObject.Find("cash111").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("cash111"));
        GameObject.Find("cash111").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("coin").GetComponent<ParticleSystem>().Play();

        iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", -1.96f, "y", .86f, "time", .3f, "easetype", iTween.EaseType.easeOutElastic,
            "oncomplete", "",
        "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Repl"), iTween.Hash("x", -0.06f, "y", .86f, "time", .3f, "easetype", iTween.EaseType.easeOutElastic,
            "oncomplete", "",
          "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Rate"), iTween.Hash("x", 1.66f, "y", .86f, "time", .3f, "easetype", iTween.EaseType.easeOutElastic,
            "oncomplete", "",
        "oncompletetarget", gameObject));
        // The buttons are enabled at once, not on tween completion, so they can be clicked while
        // they are still moving in.
        GameObject.Find("home").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("home").AddComponent<ScaleBtnEffect>().enabled = true;
        GameObject.Find("Repl").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Repl").AddComponent<ScaleBtnEffect>().enabled = true;
        GameObject.Find("Rate").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Rate").AddComponent<ScaleBtnEffect>().enabled = true;
        // Clearing all 21 outfit flags means that, when this scene starts again, every dress slot
        // keeps its scene sprite unless new flags are set first.
        GameManager.Instance.M1 = false;
        GameManager.Instance.M2 = false;
        GameManager.Instance.M3 = false;
        GameManager.Instance.M4 = false;
        GameManager.Instance.M5 = false;
        GameManager.Instance.M6 = false;
        GameManager.Instance.M7 = false;



        GameManager.Instance.B1 = false;
        GameManager.Instance.B2 = false;
        GameManager.Instance.B3 = false;
        GameManager.Instance.B4 = false;
        GameManager.Instance.B5 = false;
        GameManager.Instance.B6 = false;
        GameManager.Instance.B7 = false;



        GameManager.Instance.C1 = false;
        GameManager.Instance.C2 = false;
        GameManager.Instance.C3 = false;
        GameManager.Instance.C4 = false;
        GameManager.Instance.C5 = false;
        GameManager.Instance.C6 = false;
        GameManager.Instance.C7 = false;

        // Calls into TsAdsManager, then starts the blon particles and the finalS and task sounds
        // together.
        TsAdsManager.ShowChartboost();
        GameObject.Find("blon").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalS").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
    }
    void clickH()
    {
        // Loads build index 0. Which scene that is depends on the build settings, not on this
        // code.
        Application.LoadLevel(0);
    }
    void clickRep()
    {
        // Loads build index 2.
        Application.LoadLevel(2);
    }
    void clickRate()
    {
        // Forwards to TsAdsManager.RateUs.
        TsAdsManager.RateUs();
    }
    // Update is called once per frame
    void Update()
    {

    }

}
