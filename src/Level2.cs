/*
 * Runs a two-customer juice scene as a chain of timed steps: a dog tweens in, loops a two-frame
 * idle and shows a thought bubble that attaches dg to three fruit objects. Once
 * GenerlClass.thoughtdestroy stops equalling "NO", the dog walks off and a duck repeats the
 * pattern, then dances while the end buttons are enabled. Steps are linked only by Invoke delays
 * and iTween oncomplete callbacks, both naming methods by string, so renaming a method silently
 * breaks the chain. The static GenerlClass fields are the state shared with other scripts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level2 : MonoBehaviour {

	/// <summary>
	/// Set by the first Start only; Unity's overloaded == treats a destroyed component as null, so
	/// after Retry reloads the scene the new component takes the slot.
	/// </summary>
	public static Level2 instance;
	/// <summary>
	/// Each 1/2 pair is toggled so only one frame shows at a time, giving a two-frame animation;
	/// duck3 and duck4 do the same for the final dance.
	/// </summary>
	public GameObject dog1,dog2, dogthoughtbubble,dogfruittray,dogglass;
	public GameObject duck1, duck2, duck3, duck4, duckthoughtbubble, duckfruittray, duckglass;


	// Use this for initialization
	void Start () {
		if (instance == null) {
			instance = this;
		}
		GenerlClass.Level = "level2";
		// Must read "NO" before the dog's 1s arrival tween completes, or DogAnimation1 skips the
		// idle loop and schedules the exit.
		GenerlClass.thoughtdestroy = "NO";
		dogglass.SetActive (true);
		dogfruittray.SetActive (true);
		Dog ();


	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Both frames tween to the same spot so whichever is active shows the arrival, but only dog1's
	/// tween calls back, so a single idle loop starts after 1s; count = 1 marks the first customer.
	/// </summary>
	void Dog()
	{
		GenerlClass.count = 1;
		iTween.MoveTo (GameObject.Find ("dog1"), iTween.Hash (
			"x", -0.1887708f, "y", 0.8f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "DogAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("dog2"), iTween.Hash (
			"x", -0.1887708f, "y", 0.8f, "time", 1.0f, 
			"easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "", "oncompletetarget", this.gameObject));
		// The bubble opens 3s after the walk starts, which is 2s after arrival.
		Invoke ("dogJuiceThought", 3f);
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so these fruits must be active here or
	/// AddComponent is called on null.
	/// </summary>
	void dogJuiceThought()
	{
		
		dogthoughtbubble.SetActive (true);
		GenerlClass.thoughtbubble = "YES";
		GameObject.Find ("grapes").AddComponent<dg> ();
		GameObject.Find ("peach").AddComponent<dg> ();
		GameObject.Find ("stawberry").AddComponent<dg> ();
	}

	/// <summary>
	/// DogAnimation1 and DogAnimation2 schedule each other every 1s while thoughtdestroy is "NO";
	/// the first call to see another value stops the loop and schedules the exit 3s later. Example:
	/// flag changes at t, so the exit starts between t+3 and t+4, with whichever frame was just
	/// shown left visible.
	/// </summary>
	void DogAnimation1()
	{

		dog1.SetActive (false);
		dog2.SetActive (true);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("DogAnimation2", 1f);
		} else {
			Invoke ("MoveAfterJuiceDelivered", 3f);
		}
	}

	void DogAnimation2()
	{
		dog1.SetActive(true);
		dog2.SetActive(false);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("DogAnimation1", 1f);
		} else {
			Invoke ("MoveAfterJuiceDelivered", 3f);
		}
	}

	void MoveAfterJuiceDelivered()
	{
		// Find returns null for an inactive dog1, so this picks the frame left visible by the last
		// animation step.
		if (GameObject.Find ("dog1") == null) {
			iTween.MoveTo (GameObject.Find ("dog2"), iTween.Hash (
				"x", 6.905478f, "y", 0.5083088f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo (GameObject.Find ("dog1"), iTween.Hash (
				"x", 6.905478f, "y", 0.5083088f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));	
		}
		// The duck starts 2s into the dog's 5s exit, so the two overlap on screen.
		Invoke ("StartDuck", 2f);
	}


	void StartDuck()
	{
		// count = 2 marks the second customer.
		GenerlClass.count = 2;
		duckglass.SetActive (true);
		JuiceGlassHandler.instance.Refreshitem ();
		// Reset before the duck's 1s tween completes into DuckAnimation1; otherwise the duck would
		// skip its idle loop and go straight to the dance.
		GenerlClass.thoughtdestroy = "NO";
		duckfruittray.SetActive (true);
		dogfruittray.SetActive (false);
		iTween.MoveTo (GameObject.Find ("duck1"), iTween.Hash (
			"x", -0.3908604f, "y", 0.8532799f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "DuckAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("duck2"), iTween.Hash (
			"x", -0.3908604f, "y", 0.8532799f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "", "oncompletetarget", this.gameObject));
		Invoke ("DuckThoughtBubbleMethod", 3f);
	}

	/// <summary>
	/// Same frame loop as the dog, but on delivery both walking frames are hidden and the dance
	/// replaces them at once, with no exit tween.
	/// </summary>
	void DuckAnimation1()
	{
		duck1.SetActive (false);	
		duck2.SetActive (true);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("DuckAnimation2", 1f);
		} else {
			duck1.SetActive (false);
			duck2.SetActive (false);
			DuckDanceAppear ();
		}
	}

	void DuckAnimation2()
	{
		duck1.SetActive(true);
		duck2.SetActive(false);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("DuckAnimation1", 1f);
		} else {
			duck1.SetActive(false);
			duck2.SetActive(false);
			DuckDanceAppear ();
		}
	}

	void DuckThoughtBubbleMethod()
	{
		GenerlClass.thoughtbubble = "YES";
		duckthoughtbubble.SetActive (true);
		// As with the dog, these fruits must be active for Find to return them.
		GameObject.Find ("pear").AddComponent<dg> ();
		GameObject.Find ("pineapple").AddComponent<dg> ();
		GameObject.Find ("apple").AddComponent<dg> ();
	}

	/// <summary>
	/// Moves whichever duck frame is active off screen over 5s and starts the dance 1s later.
	/// </summary>
	void MoveDuckAfterJuiceDelivered()
	{
		if (GameObject.Find ("duck1") != null) {
			iTween.MoveTo (GameObject.Find ("duck1"), iTween.Hash (
				"x", 6.905478f, "y", 0.5083088f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo (GameObject.Find ("duck2"), iTween.Hash (
				"x", 6.905478f, "y", 0.5083088f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));	
		}
		Invoke ("DuckDanceAppear", 1f);
	}

	/// <summary>
	/// DuckDance1 and DuckDance2 swap duck3 and duck4 every 1s with no stop condition, so the dance
	/// lasts until the scene unloads.
	/// </summary>
	void DuckDance1()
	{
		duck3.SetActive(true);
		duck4.SetActive(false);
		Invoke ("DuckDance2", 1f);
	}

	void DuckDance2()
	{
		duck3.SetActive(false);
		duck4.SetActive(true);
		Invoke ("DuckDance1", 1f);
	}

	/// <summary>
	/// Ends the level: turning both dance frames on is immediately overridden by DuckDance1, then
	/// NextBtn, Home and Retry get full-opacity white sprites and enabled buttons, and Home and
	/// Retry each get a niddle component.
	/// </summary>
	void DuckDanceAppear()
	{
		duck3.SetActive (true);
		duck4.SetActive (true);
		DuckDance1 ();
		GameObject.Find ("NextBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("NextBtn").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("Home").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Home").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Home").AddComponent<niddle> ();

		GameObject.Find ("Retry").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Retry").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Retry").AddComponent<niddle> ();
	}

	public void NextLevel()
	{
		// Only shows the loading panel; the scene change itself is in GoToNextLevel.
		print ("Level Selection......");
		Loadingpanal.Instance.EnableLoading();
	}

	public void GoToNextLevel()
	{
		// Every exit path sets completelevel3 before loading its scene, so the flag is set
		// whichever button is pressed.
		GenerlClass.completelevel3 = "YES";
		SceneManager.LoadScene("LevelSelection");
	}

	public void Home()
	{
		GenerlClass.completelevel3 = "YES";
		SceneManager.LoadScene ("MainMenu");
	}

	public void Retry()
	{
		GenerlClass.completelevel3 = "YES";
		SceneManager.LoadScene ("Level2");
	}
}
