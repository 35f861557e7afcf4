// The console player, the host's part: it loads the splash scene, then turns each typed command into taps, drags and waiting.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	const string Usage = "commands: tap NAME | drag NAME TARGET [SECONDS] | wait SECONDS | show NAME";

	static void Main ()
	{
		// The builders have to be registered before the first frame runs, because LoadScene only
		// records the pending name and the scene is built when a frame ends.
		Scenes.Register ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("SplashScene");
		// Runs a single frame so that the splash scene exists before the first command is read.
		Host.Run (Host.FrameTime);
		Console.WriteLine (Usage);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Runs of spaces give no empty words, so "tap   Play" still has two words. A blank
			// line gives the command "", which is skipped without printing the usage.
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words [0] : "";
			if (command == "tap" && words.Length == 2) {
				if (Active (words [1]))
					Host.Tap (GameObject.Find (words [1]));
			} else if (command == "drag" && (words.Length == 3 || words.Length == 4)) {
				// The target is used only for its position. Without a fourth word, 0 is passed as
				// the duration.
				if (Active (words [1]) && Active (words [2]))
					Host.Drag (GameObject.Find (words [1]), GameObject.Find (words [2]).transform.position, words.Length == 4 ? Number (words [3]) : 0);
			} else if (command == "wait" && words.Length == 2) {
				Host.Run (Number (words [1]));
			} else if (command == "show" && words.Length == 2) {
				Show (words [1]);
			} else if (command != "") {
				Console.WriteLine (Usage);
			}
		}
	}

	/// <summary>
	/// GameObject.Find skips objects that are inactive in the hierarchy, so an object that exists
	/// but is hidden is refused here. Show uses Host.FindAny so that it can still report such
	/// objects.
	/// </summary>
	static bool Active (string name)
	{
		if (GameObject.Find (name))
			return true;
		Console.WriteLine ("no active object " + name);
		return false;
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse with a dot in any locale. Text that fails to parse
	/// gives 0, so "wait abc" runs for zero seconds.
	/// </summary>
	static float Number (string word) => float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0;

	static void Show (string name)
	{
		GameObject obj = Host.FindAny (name);
		if (!obj) {
			Console.WriteLine ("no object " + name);
			return;
		}
		tk2dSprite sprite = obj.GetComponent<tk2dSprite> ();
		Console.WriteLine (name + ": " + (obj.activeInHierarchy ? "active" : "inactive") + ", position " + obj.transform.position
			+ ", rotation " + obj.transform.localEulerAngles + ", scale " + obj.transform.localScale
			+ (sprite ? FormattableString.Invariant ($", alpha {sprite.color.a:0.##}") : ""));
	}
}
