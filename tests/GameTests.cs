using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share the game's static state, as the scenes do.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each job played through the player's scenes and the Unity stand-in's driver, from a fresh game.
public class GameTests : IDisposable
{
	readonly StringWriter console = new StringWriter ();

	public GameTests ()
	{
		Scenes.Register ();
		Console.SetOut (console);
		GenerlClass.thoughtbubble = null;
		GenerlClass.juiceready = "NO";
		GenerlClass.completelevel2 = GenerlClass.completelevel3 = GenerlClass.completelevel4 = "NO";
	}

	// The stand-in prints a script's exception, as Unity's console does, and goes on.
	public void Dispose () => Assert.DoesNotContain ("Exception", console.ToString ());

	[Fact]
	public void SplashGivesWayToTheMainMenuAfterThreeSeconds ()
	{
		Load ("SplashScene");
		Host.Run (2.9f);
		Assert.Equal ("SplashScene", Scene);
		Host.Run (0.1f);
		Assert.Equal ("MainMenu", Scene);
	}

	[Fact]
	public void PlaySlidesInWigglesAndOpensTheLevelSelection ()
	{
		Load ("MainMenu");
		Host.Run (1.1f);
		Assert.Equal (-1.738448f, Find ("Play").transform.position.y, 3);
		float angle = Find ("Play").transform.localEulerAngles.z;
		Host.Run (0.3f);
		Assert.NotEqual (angle, Find ("Play").transform.localEulerAngles.z);
		Tap ("Play");
		Assert.Contains ("AdMob", console.ToString ());
		Assert.Equal ("LevelSelection", Scene);
	}

	[Fact]
	public void LevelSelectionOpensOnlyTheUnlockedLevels ()
	{
		GenerlClass.completelevel3 = "YES";
		Load ("LevelSelection");
		Host.Run (6);
		Assert.Equal (new[] { true, false, true, false }, Array.ConvertAll (new[] { "Level1", "Level2", "Level3", "Level4" }, n => Find (n).GetComponent<tk2dButton> ().enabled));
		Tap ("Level2");
		Assert.Equal ("LevelSelection", Scene);
		Tap ("Level3");
		Assert.Contains ("Chartboost", console.ToString ());
		Assert.Equal ("Level3", Scene);
	}

	[Fact]
	public void Level1CatIsServedStepByStep ()
	{
		Load ("LevelSelection");
		Host.Run (6);
		Tap ("Level1");
		Assert.Equal ("Level1", Scene);
		Host.Run (3);
		Assert.NotNull (Find ("catthoughtbubble"));
		OpenCap ();
		foreach (string fruit in new[] { "apple", "banana", "stawberry" }) {
			Drag (fruit, "Jug");
			Assert.Null (Find (fruit));
		}
		Assert.Contains ("FruitCollide: sound plays", console.ToString ());

		CloseCap ();
		Tap ("BlenderOn");
		Assert.NotNull (Find ("BlenderOff"));
		Assert.Contains ("Blendersound: sound plays", console.ToString ());
		Tap ("BlenderOff");
		Assert.Equal ("Yes", GenerlClass.juiceready);

		OpenCap ();
		Assert.Contains ("RedJuice: particles play", console.ToString ());
		Assert.Equal (1, Alpha ("TempJug"));
		Host.Run (4);
		Assert.InRange (Find ("redjuice").transform.localScale.y, 0.05f, 0.95f);
		WaitFor (() => GenerlClass.juiceready == "NO");
		Assert.Equal (1, Find ("redjuice").transform.localScale.y, 3);
		Assert.Contains ("RedJuice: particles stop", console.ToString ());
		Assert.Equal (1, Alpha ("Jug"));

		Drag ("lime", "EmpltyGlass");
		Assert.Equal (1, Alpha ("emptyglasslime"));
		Drag ("Straw", "EmpltyGlass");
		Drag ("EmpltyGlass", "Glass");
		Assert.Null (Find ("EmpltyGlass"));
		Assert.Null (Find ("catthoughtbubble"));
		WaitFor (() => Alpha ("NextBtn") == 1);
		Host.Run (5);
		Assert.True ((Find ("cat1") ?? Find ("cat2")).transform.position.x > 6);
		Host.Run (4);
		Assert.Null ((Find ("cat1") ?? Find ("cat2")).GetComponent<iTween> ());
	}

	[Theory]
	[InlineData ("Level2", "grapes peach stawberry,grapesjuice,umbrella1;apple pear pineapple,pineapplejuice,creamsplash")]
	[InlineData ("Level3", "grapes banana pear,orangejuice,umbrella1;apple banana stawberry,redjuice,creamsplash;grapes peach stawberry,grapesjuice,lime")]
	[InlineData ("Level4", "grapes peach stawberry,grapesjuice,lime;apple banana stawberry,redjuice,lime;apple pear pineapple,pineapplejuice,creamsplash;banana grapes pear,orangejuice,umbrella1")]
	public void LevelIsPlayedToItsEndButtons (string level, string customers)
	{
		Load (level);
		foreach (string customer in customers.Split (';')) {
			string[] parts = customer.Split (',');
			Serve (parts [0], parts [1], parts [2]);
		}
		WaitFor (() => Find ("NextBtn").GetComponent<tk2dButton> ().enabled && Alpha ("NextBtn") == 1);
		Assert.NotNull (Find ("Home").GetComponent<niddle> ());
		if (level == "Level2") {
			bool dancing = Find ("duck3") != null;
			Host.Run (1);
			Assert.NotEqual (dancing, Find ("duck3") != null);
		}
		if (level == "Level4") {
			Host.Run (9);
			Assert.Null ((Find ("cat1") ?? Find ("cat2")).GetComponent<iTween> ());
		}
	}

	[Fact]
	public void EndButtonsUnlockTheNextLevelRetryAndGoHome ()
	{
		Load ("Level1");
		Serve ("apple banana stawberry", "redjuice", "lime");
		WaitFor (() => Find ("NextBtn").GetComponent<tk2dButton> ().enabled);
		Tap ("NextBtn");
		Assert.NotNull (Find ("LoadingPanel"));
		Host.Run (2);
		Assert.Equal ("LevelSelection", Scene);
		Assert.Equal ("YES", GenerlClass.completelevel2);
		Host.Run (6);
		Assert.True (Find ("Level2").GetComponent<tk2dButton> ().enabled);

		Tap ("Level1");
		Serve ("apple banana stawberry", "redjuice", "lime");
		WaitFor (() => Find ("Retry").GetComponent<tk2dButton> ().enabled);
		Tap ("Retry");
		Assert.Equal ("Level1", Scene);
		Serve ("apple banana stawberry", "redjuice", "lime");
		WaitFor (() => Find ("Home").GetComponent<tk2dButton> ().enabled);
		Tap ("Home");
		Assert.Equal ("MainMenu", Scene);
	}

	[Fact]
	public void RulesTheJobsRestOn ()
	{
		Load ("Level1");
		Tap ("JucirCap");
		Assert.False (Find ("Jug").GetComponent<BoxCollider> ().enabled, "the cap opened before the first bubble");
		Host.Run (3);
		OpenCap ();

		Vector3 tray = Find ("lime").transform.position;
		Drag ("lime", "Jug");
		Assert.Equal (tray, Find ("lime").transform.position);

		Tap ("BlenderOn");
		Assert.Null (Find ("BlenderOff"));

		Drag ("lime", "EmpltyGlass");
		Assert.Equal (0, Alpha ("emptyglasslime"));

		CloseCap ();
		Tap ("BlenderOn");
		Tap ("BlenderOff");
		OpenCap ();
		WaitFor (() => GenerlClass.juiceready == "NO");
		Drag ("EmpltyGlass", "Glass");
		Assert.NotNull (Find ("EmpltyGlass"));
	}

	// Serves the customer who comes next: its fruits into the open jug, the blender, the pour, a garnish and the straw, the glass to the Glass spot.
	static void Serve (string fruits, string juice, string garnish)
	{
		string[] each = fruits.Split (' ');
		WaitFor (() => Find (each [0])?.GetComponent<dg> () != null);
		OpenCap ();
		foreach (string fruit in each) {
			Drag (fruit, "Jug");
			Assert.Null (Find (fruit));
		}
		CloseCap ();
		Tap ("BlenderOn");
		Tap ("BlenderOff");
		OpenCap ();
		WaitFor (() => GenerlClass.juiceready == "NO");
		Assert.Equal (1, Find (juice).transform.localScale.y, 3);
		Drag (garnish, "EmpltyGlass", garnish == "creamsplash" ? 4 : 0);
		Assert.True (Alpha (garnish == "lime" ? "emptyglasslime" : garnish == "umbrella1" ? "emptyglassumbrella" : "emptyglasscream") >= 1);
		Drag ("Straw", "EmpltyGlass");
		Drag ("EmpltyGlass", "Glass");
		Assert.Null (Find ("EmpltyGlass"));
	}

	// The cap's state is kept across customers and scenes: a pour leaves it open, with the jug's collider off.
	static void OpenCap ()
	{
		CloseCap ();
		Tap ("JucirCap");
	}

	static void CloseCap ()
	{
		if (GenerlClass.jugcap == "Open")
			Tap ("JucirCap");
	}

	static void WaitFor (Func<bool> condition)
	{
		for (int i = 0; i < 300 && !condition (); i++)
			Host.Run (0.1f);
		Assert.True (condition ());
	}

	static void Load (string scene)
	{
		SceneManager.LoadScene (scene);
		Host.Run (Host.FrameTime);
	}

	static string Scene => SceneManager.GetActiveScene ().name;
	static GameObject Find (string name) => GameObject.Find (name);
	static float Alpha (string name) => Find (name).GetComponent<tk2dSprite> ().color.a;
	static void Tap (string name) => Host.Tap (Find (name));
	static void Drag (string name, string target, float hold = 0) => Host.Drag (Find (name), Find (target).transform.position, hold);
}
