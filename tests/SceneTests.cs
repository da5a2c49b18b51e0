/*
 * Plays each scene through the console host's own entry points (Open, Wait, Tap, Drag) and checks
 * the positions, sprites, button states, saved prefs and loaded level that follow. Wait runs
 * frames of 1/30 s, so Wait(0.1f) is three frames. GameObject.Find makes a blank object where a
 * name is missing, so lookups here never return null. GameManager.Instance is replaced for each
 * test, but PlayerPrefs is static for the run, so each test sets the keys it reads.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the scenes are played one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each scene is built and played as the program does it: its frames, taps and drags.
public class SceneTests {
	/// <summary>
	/// xUnit builds a new instance per test, so this gives each test outfit flags that are all
	/// false.
	/// </summary>
	public SceneTests () {
		GameManager.Instance = new GameManager();
	}

	static GameObject Find (string name) {
		return GameObject.Find(name);
	}

	/// <summary>
	/// GetComponent adds an enabled tk2dButton where none exists, so an object without one reads as
	/// on.
	/// </summary>
	static bool ButtonOn (string name) {
		return Find(name).GetComponent<tk2dButton>().enabled;
	}

	/// <summary>
	/// Compares to three decimal places.
	/// </summary>
	static void AssertAt (float x, float y, string name) {
		Assert.Equal(x, Find(name).transform.position.x, 3);
		Assert.Equal(y, Find(name).transform.position.y, 3);
	}

	[Fact]
	public void LoadingMovesBar2ToItsEndAndOnlyThenLoadsLevel2 () {
		// Open clears the engine first, dropping every object and pending Invoke left by an
		// earlier test.
		Program.Open("Loading");
		GameObject bar2 = Find("bar2");
		Program.Wait(2);
		Assert.True(bar2.transform.position.x < 3.1f);
		Assert.NotNull(Object.FindObjectOfType<Loading>());
		// The level change happens at the end of a frame and rebuilds through Engine.BuildLevel,
		// which Program's static constructor set to Load when Open first touched Program.
		Program.Wait(1);
		Assert.Equal(3.11f, bar2.transform.position.x, 3);
		Assert.Equal(-1.9f, bar2.transform.position.y, 3);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Object.FindObjectOfType<MainMenu>());
	}

	[Fact]
	public void MainMenuBackBringsTheExitPromptAndNoSendsItAway () {
		Program.Open("MainMenu");
		Assert.False(ButtonOn("play"));
		Program.Wait(0.1f);
		Assert.True(Find("bgS").GetComponent<AudioSource>().isPlaying);
		Assert.True(ButtonOn("play") && ButtonOn("Rate"));
		// Only the next frame sees the key, since Frame clears Input.released after the Updates
		// run.
		Engine.ReleaseKey(KeyCode.Escape);
		Program.Wait(1.6f);
		Assert.False(ButtonOn("play") || ButtonOn("Rate"));
		AssertAt(0.52f, -0.206f, "pop");
		// Open turns Yes and No on, so this tap sends its message while play and Rate are off.
		Program.Tap("No");
		Assert.True(ButtonOn("play") && ButtonOn("Rate"));
		Program.Wait(1.6f);
		Assert.Equal(10.6f, Find("pop").transform.position.x, 3);
		Program.Tap("play");
		Program.Wait(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSeleOpensOnlyLevelsWhoseKeyHoldsOne () {
		PlayerPrefs.SetInt("Level2Lock", 1);
		PlayerPrefs.SetInt("Level3Lock", 0);
		PlayerPrefs.SetInt("Level4Lock", 5);
		Program.Open("LevelSele");
		Program.Wait(0.1f);
		Assert.True(ButtonOn("L2") && Find("L2").GetComponent<BoxCollider>().enabled);
		Assert.Equal(0, Find("lock").GetComponent<tk2dSprite>().color.a);
		Assert.False(ButtonOn("L3") || Find("L3").GetComponent<BoxCollider>().enabled);
		Assert.Equal(1, Find("lock2").GetComponent<tk2dSprite>().color.a);
		Assert.False(ButtonOn("L4"));
		Assert.True(Find("L4").GetComponent<BoxCollider>().enabled);
		Assert.True(ButtonOn("L1") && Find("L1").GetComponent<BoxCollider>().enabled);
		// Only open levels get the press effect.
		Find("L2").SendMessage("OnMouseDown");
		Find("L3").SendMessage("OnMouseDown");
		Assert.Equal(0.9f, Find("L2").transform.localScale.x, 3);
		Assert.Equal(1f, Find("L3").transform.localScale.x);
		Find("L2").SendMessage("OnMouseUp");
		Assert.Equal(1f, Find("L2").transform.localScale.x, 3);
		// L3's button is off, so Tap plays the press effect but sends nothing, and the scene
		// stays.
		Program.Tap("L3");
		Program.Wait(0.1f);
		Assert.NotNull(Object.FindObjectOfType<LevelSele>());
		// Sending clickL3 directly bypasses the button; level 6 is past the three built levels, so
		// Load prints that and clears the messages, but loadedLevel still reads 6.
		Object.FindObjectOfType<LevelSele>().gameObject.SendMessage("clickL3");
		Program.Wait(0.1f);
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void EatingTakesThreeBitesInTurnThenNextUnlocksLevel4 () {
		GameManager.Instance.M2 = GameManager.Instance.M5 = GameManager.Instance.B1 = GameManager.Instance.C4 = true;
		PlayerPrefs.SetInt("Level4Lock", 0);
		Program.Open("Eating");
		// Set before any frame runs, so a Start that records this object's position sees (-3, -2).
		Find("bite1").transform.position = new Vector3(-3, -2, 0);
		Program.Wait(0.5f);
		Assert.Equal("5M", Find("dress1").GetComponent<tk2dSprite>().CurrentSpriteName);
		Assert.Equal("1B", Find("dress2").GetComponent<tk2dSprite>().CurrentSpriteName);
		Assert.Equal("4c", Find("dress3").GetComponent<tk2dSprite>().CurrentSpriteName);
		Program.Drag("bite1", 4, 3);
		AssertAt(-3, -2, "bite1");
		EatingDrag drag;
		Assert.False(Find("bite2").TryGetComponent(out drag));
		Program.Drag("bite1", 0.3f, -0.2f);
		Assert.Equal(0, Find("bite1").GetComponent<tk2dSprite>().color.a);
		Program.Drag("bite2", 0, 0);
		Assert.False(ButtonOn("Next"));
		Program.Drag("bite3", 0, 0);
		Assert.True(ButtonOn("Next"));
		Program.Tap("Next");
		Program.Wait(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Level4Lock"));
		Assert.Equal(2, Application.loadedLevel);

		// A second play checks that a saved value other than 0 is left as it was.
		PlayerPrefs.SetInt("Level4Lock", 3);
		Program.Open("Eating");
		Object.FindObjectOfType<Eating>().gameObject.SendMessage("clickNext");
		Program.Wait(0.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("Level4Lock"));
	}

	[Fact]
	public void FinalSceneServesThreeCustomersThenShowsTheEndButtons () {
		// TsAdsManager logs through Debug.Log to the console, so the output is captured to find
		// the Chartboost line.
		StringWriter log = new StringWriter();
		TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		GameManager.Instance.M3 = GameManager.Instance.C7 = true;
		Program.Open("FinalScene");
		Program.Wait(4);
		Program.Drag("pet1", -4, 2);
		Program.Wait(1);
		AssertAt(0, 0, "pet1");
		AssertAt(0, 0, "cash");
		string[] cash = { "cash", "cash11", "cash111" };
		for (int i = 0; i < 3; i++) {
			Program.Drag("pet" + (i + 1), 1.92f, -1.03f);
			Program.Wait(1.5f);
			Program.Drag(cash[i], 0.1f, 0.1f);
			Assert.True(ButtonOn(cash[i]));
			Program.Tap(cash[i]);
			Program.Wait(7);
		}
		System.Console.SetOut(console);
		Assert.True(ButtonOn("home") && ButtonOn("Repl") && ButtonOn("Rate"));
		// Every outfit flag set above must read false once the three customers are served.
		Assert.All(typeof(GameManager).GetFields(BindingFlags.Instance | BindingFlags.Public), flag => Assert.False((bool)flag.GetValue(GameManager.Instance)));
		Assert.Contains("Chartboost", log.ToString());
		Program.Tap("Repl");
		Program.Wait(0.1f);
		Assert.Equal(2, Application.loadedLevel);
		Program.Open("FinalScene");
		Object.FindObjectOfType<FinalScene>().gameObject.SendMessage("clickH");
		Program.Wait(0.1f);
		Assert.Equal(0, Application.loadedLevel);
	}
}
