/*
 * Runs a three-customer juice scene (monkey, pig, zebra) as a chain of Invoke delays and iTween
 * callbacks named by string. Each customer tweens in over 1s as two overlapping frames and loops a
 * two-frame idle every second. Three seconds after setting off, it shows a thought bubble and
 * attaches dg to three fruit objects. GenerlClass.count marks the current customer from 1 to 3,
 * and JuiceGlassHandler.instance.Refreshitem runs before the second and third. Each idle loop ends
 * when GenerlClass.thoughtdestroy stops equalling "NO"; the next customer is then scheduled, and
 * after the zebra leaves the end buttons are enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Level3 : MonoBehaviour {

	/// <summary>
	/// Unity's overloaded == treats a destroyed component as null, so a reloaded scene's component
	/// replaces the old reference.
	/// </summary>
	public static Level3 instance;
	/// <summary>
	/// monkey3 is a third frame used only for the monkey's exit.
	/// </summary>
	public GameObject monkey1,monkey2, monkey3,  monkeythoughtbubble,monkeyfruittray,monkeyglass;
	public GameObject pig1, pig2,pigthoughtbubble, pigfruittray, pigglass;
	public GameObject zebra1, zebra2,zebrathoughtbubble, zebrafruittray, zebraglass;

	// Use this for initialization
	void Start () 
	{
		if (instance == null) {
			instance = this;
		}
		GenerlClass.Level = "level3";
		// Must read "NO" before the monkey's 1s tween completes, or MonkeyAnimation1 goes straight
		// to the exit branch.
		GenerlClass.thoughtdestroy = "NO";

		monkeyglass.SetActive (true);
		Monkey ();
	}

	// Update is called once per frame
	void Update () {
		
	}

	void Monkey()
	{
		// count = 1 marks the first customer.
		GenerlClass.count = 1;
		monkeyfruittray.SetActive (true);
		// Only monkey1's tween has a callback, so one idle loop starts even though both frames
		// move.
		iTween.MoveTo (GameObject.Find ("monkey1"), iTween.Hash (
			"x", -0.2880473f, "y", 0.04103407f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "MonkeyAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("monkey2"), iTween.Hash (
			"x", -0.2880473f, "y", 0.04103407f, "time", 1.0f, 
			"easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "", "oncompletetarget", this.gameObject));
		// The bubble opens 3s after the walk starts, 2s after arrival.
		Invoke ("MonkeyThoughtBubble", 3f);
	}

	void MonkeyThoughtBubble()
	{
		
		GenerlClass.thoughtbubble = "YES";
		monkeythoughtbubble.SetActive (true);
		// Find returns only active objects, so these fruits must be active when the bubble opens.
		GameObject.Find ("banana").AddComponent<dg> ();
		GameObject.Find ("grapes").AddComponent<dg> ();
		GameObject.Find ("pear").AddComponent<dg> ();
	}

	/// <summary>
	/// MonkeyAnimation1 and MonkeyAnimation2 schedule each other every 1s while thoughtdestroy is
	/// "NO". The first to see another value hides the bubble and both frames, shows monkey3, moves
	/// it off at +5s and brings in the pig at +6s. The pig therefore arrives 1s into the monkey's
	/// 5s exit.
	/// </summary>
	void MonkeyAnimation1()
	{
		
		monkey1.SetActive (false);
		monkey2.SetActive (true);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("MonkeyAnimation2", 1f);
		} else {
			monkeythoughtbubble.SetActive (false);
			monkey1.SetActive (false);
			monkey2.SetActive (false);
			monkey3.SetActive (true);
			Invoke ("MoveLastMonkey", 5f);
			Invoke ("PIG", 6f);
		}
	}

	void MonkeyAnimation2()
	{
		monkey1.SetActive(true);
		monkey2.SetActive(false);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("MonkeyAnimation1", 1f);
		} else {
			monkeythoughtbubble.SetActive (false);
			monkey1.SetActive (false);
			monkey2.SetActive (false);
			monkey3.SetActive (true);
			Invoke ("MoveLastMonkey", 5f);
			Invoke ("PIG", 6f);
		}
	}

	void MoveLastMonkey()
	{
		// monkey3 was activated when the loop ended, so Find can locate it.
		iTween.MoveTo (GameObject.Find ("monkey3"), iTween.Hash (
			"x", 6.59f, "y", 0.62f, "time", 5.0f, 
			"easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "", "oncompletetarget", this.gameObject));
	}

	void PIG()
	{
		// count = 2 and Refreshitem prepare the glass for the second customer.
		GenerlClass.count = 2;
		JuiceGlassHandler.instance.Refreshitem ();

		pigglass.SetActive (true);
		pigfruittray.SetActive (true);
		// Trays are swapped so only the current customer's fruit tray shows.
		monkeyfruittray.SetActive (false);
		iTween.MoveTo (GameObject.Find ("pig1"), iTween.Hash (
			"x", -0.6673542f, "y", 0.4730084f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "PigAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("pig2"), iTween.Hash (
			"x", -0.6673542f, "y", 0.4730084f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "", "oncompletetarget", this.gameObject));
		Invoke ("PigThoughtBubble", 3f);
	}

	void PigThoughtBubble()
	{
		
		GenerlClass.thoughtbubble = "YES";
		pigthoughtbubble.SetActive (true);
		// As with the monkey, these fruits must be active for Find to return them.
		GameObject.Find ("apple").AddComponent<dg> ();
		GameObject.Find ("banana").AddComponent<dg> ();
		GameObject.Find ("stawberry").AddComponent<dg> ();
	}

	/// <summary>
	/// Same idle-loop rule as the monkey. On delivery, the pig's exit starts 3s later and the zebra
	/// 6s later. Example: flag seen at t, so the pig moves off from t+3 to t+8 while the zebra
	/// tweens in from t+6 to t+7.
	/// </summary>
	void PigAnimation1()
	{
		pig1.SetActive (false);
		pig2.SetActive (true);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("PigAnimation2", 1f);
		} else {
			Invoke ("MovePIGAfterDeliver", 3f);
			Invoke ("Zebra", 6f);
		}
	}

	void PigAnimation2()
	{
		pig1.SetActive (true);
		pig2.SetActive (false);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("PigAnimation1", 1f);
		} 
		else {
			Invoke ("MovePIGAfterDeliver", 3f);
			Invoke ("Zebra", 6f);
		}
	}

	void MovePIGAfterDeliver()
	{
		// Find skips an inactive pig1, so the frame left visible by the last animation step is the
		// one moved.
		if (GameObject.Find ("pig1") != null) {
			iTween.MoveTo (GameObject.Find ("pig1"), iTween.Hash (
				"x", 6.26f, "y", 0.4475023f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo (GameObject.Find ("pig2"), iTween.Hash (
				"x", 6.26f, "y", 0.4475023f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));	
		}

	}

	void Zebra()
	{
		// count = 3 marks the final customer; trays are swapped as in PIG.
		GenerlClass.count = 3;
		JuiceGlassHandler.instance.Refreshitem ();

		zebraglass.SetActive (true);
		zebrafruittray.SetActive (true);
		pigfruittray.SetActive (false);
		// juicecomplete is reset here, before the zebra's bubble opens 3s later.
		GenerlClass.juicecomplete = "NO";
		iTween.MoveTo (GameObject.Find ("zebra1"), iTween.Hash (
			"x", -0.3684739f, "y", 0.5274177f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "ZebraAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("zebra2"), iTween.Hash (
			"x", -0.3684739f, "y", 0.5274177f, "time", 1.0f, 
			"easetype", iTween.EaseType.easeOutBack,
			"oncomplete", "", "oncompletetarget", this.gameObject));
		Invoke ("ZebraThoughtBubble", 3f);
	}

	void ZebraThoughtBubble()
	{
		
		GenerlClass.thoughtbubble = "YES";
		zebrathoughtbubble.SetActive (true);
		GameObject.Find ("grapes").AddComponent<dg> ();
		GameObject.Find ("peach").AddComponent<dg> ();
		GameObject.Find ("stawberry").AddComponent<dg> ();
	}
	/// <summary>
	/// Same idle loop, but delivery only schedules the exit 3s later, since no customer follows.
	/// </summary>
	void ZebraAnimation1()
	{
		zebra1.SetActive (false);
		zebra2.SetActive (true);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("ZebraAnimation2", 1f);
		} else {
			Invoke ("MoveZebraAfterDeliver", 3f);
		}
	}

	void ZebraAnimation2()
	{
		zebra1.SetActive (true);
		zebra2.SetActive (false);
		if (GenerlClass.thoughtdestroy == "NO") {
			Invoke ("ZebraAnimation1", 1f);
		} else {
			Invoke ("MoveZebraAfterDeliver", 3f);
		}
	}

	/// <summary>
	/// Moves whichever zebra frame is active, then ends the level right away without waiting for
	/// the 5s exit. It enables full-opacity NextBtn, Home and Retry buttons and adds niddle to Home
	/// and Retry.
	/// </summary>
	void MoveZebraAfterDeliver()
	{
		if (GameObject.Find ("zebra1") != null) {
			iTween.MoveTo (GameObject.Find ("zebra1"), iTween.Hash (
				"x", 6.26f, "y", 0.4475023f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo (GameObject.Find ("zebra2"), iTween.Hash (
				"x", 6.26f, "y", 0.4475023f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack,
				"oncomplete", "", "oncompletetarget", this.gameObject));	
		}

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
		// Only shows the loading panel; GoToNextLevel does the scene change.
		print ("Level Selection......");
		Loadingpanal.Instance.EnableLoading();
	}

	public void GoToNextLevel()
	{
		// Every exit path sets completelevel4 before loading its scene, so the flag is set
		// whichever button is pressed.
		GenerlClass.completelevel4 = "YES";
		SceneManager.LoadScene("LevelSelection");
	}

	public void Home()
	{
		
		GenerlClass.completelevel4 = "YES";
		SceneManager.LoadScene ("MainMenu");
	}

	public void Retry()
	{
		GenerlClass.completelevel4 = "YES";
		// Reloading Level3 runs Start again, which resets Level and thoughtdestroy before the
		// monkey arrives.
		SceneManager.LoadScene ("Level3");
	}
}
