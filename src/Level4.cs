/*
 * Runs this level as a timed chain of four customers: pig, zebra, dog, then cat. Each customer's
 * step sets GenerlClass.count, shows that animal's tray and glass, and slides both of its sprite
 * frames in. Three seconds later its thought bubble appears and a dg component is added to three
 * fruit objects. The two frames then swap every second until GenerlClass.thoughtdestroy stops
 * being "NO". At that point the animal walks off and the next customer is called. After the cat,
 * the Next, Home and Retry buttons are turned back on. Every link in the chain is a method name
 * string passed to Invoke or to iTween's oncomplete, so renaming any of these methods silently
 * breaks the sequence.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Level4 : MonoBehaviour 
{
	/// <summary>
	/// Assigned only when still null, so only the first Level4 to run Start claims it.
	/// </summary>
	public static Level4 instance;

	public GameObject pig1,pig2,pigthoughtbubble,pigfruittray,pigglass,
	zebra1,zebra2,zebrathoughtbubble,zebrafruittray,zebraglass,
	dog1,dog2,dogthoughtbubble,dogfruittray,dogglass,
	cat1,cat2,catthoughtbubble,catfruittray,catglass;

	// Use this for initialization
	void Start () {
	
		if (instance == null) {
			
			instance = this;
		}

		GenerlClass.Level = "level4";

		// The idle loops poll this flag. If it were anything other than "NO" here, the pig would
		// start leaving as soon as its first swap ran.
		GenerlClass.thoughtdestroy = "NO";

		pigglass.SetActive(true);
		PIG ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void PIG(){
		GenerlClass.count = 1;
		

		pigfruittray.SetActive (true);

		// Both frames travel to the same point so that whichever one is visible appears in place.
		// Only pig1's tween names an oncomplete, so the swap loop is started once rather than
		// twice.
		iTween.MoveTo (GameObject.Find ("pig1"), iTween.Hash ("x", -0.6673542f, "y", 0.4730084f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "PigAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("pig2"), iTween.Hash ("x", -0.6673542f, "y", 0.4730084f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
		
		// This fires three seconds after the move starts, which is two seconds after the
		// one-second move has ended.
		Invoke ("PigThoughtBubble", 3f);
	}

	void PigThoughtBubble(){
		GenerlClass.thoughtbubble = "YES";
		pigthoughtbubble.SetActive (true); //active it after
		GameObject.Find("grapes").AddComponent<dg>();
		GameObject.Find("peach").AddComponent<dg>();
		GameObject.Find("stawberry").AddComponent<dg>();
	}

	/// <summary>
	/// PigAnimation1 and PigAnimation2 schedule each other one second apart. Each tick rechecks the
	/// flag, so the exit begins at the first swap after the flag changes, up to one second late.
	/// </summary>
	void PigAnimation1(){
		pig1.SetActive (false);
		pig2.SetActive (true);

		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("PigAnimation2", 1f);
		}else {
			// The pig starts its five-second exit at +3s and the zebra is called at +6s, so the
			// two overlap while the pig is still moving off.
			Invoke("MovePigAfterDeliver", 3f);
			Invoke("Zebra", 3f+3f);
		} 
	}

	void PigAnimation2(){
		pig1.SetActive (true);
		pig2.SetActive (false);

		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("PigAnimation1", 1f);
		}else{
			Invoke("MovePigAfterDeliver", 3f);
			Invoke("Zebra", 3f+3f);
		}
	}


	void MovePigAfterDeliver(){
		// GameObject.Find returns only active objects, so this moves whichever frame the loop left
		// visible. The hidden frame stays where it stopped.
		if (GameObject.Find ("pig1") != null) {
			iTween.MoveTo (GameObject.Find ("pig1"), iTween.Hash ("x", 6.26f, "y", 0.4475023f, "time", 5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo (GameObject.Find ("pig2"), iTween.Hash ("x", 6.26f, "y", 0.4475023f , "time", 5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
		}
	}

	void Zebra(){
		GenerlClass.count = 2;
		// Needs JuiceGlassHandler.instance to be set before the first customer leaves. The refresh
		// runs before the next glass is shown.
		JuiceGlassHandler.instance.Refreshitem();
		zebraglass.SetActive(true);
		zebrafruittray.SetActive (true);
		// The previous tray is hidden at the same moment the new one appears, so one tray is
		// visible at a time.
		pigfruittray.SetActive (false);
		
		iTween.MoveTo(GameObject.Find("zebra1"), iTween.Hash("x", -0.3684739f, "y", 0.5274177f, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "ZebraAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("zebra2"), iTween.Hash("x", -0.3684739f, "y", 0.5274177f, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		
		Invoke ("ZebraThoughtBubble", 3f);
	}

	void ZebraThoughtBubble(){

		GenerlClass.thoughtbubble = "YES";
		zebrathoughtbubble.SetActive (true); //active it after
		GameObject.Find("apple").AddComponent<dg>();
		GameObject.Find("banana").AddComponent<dg>();
		GameObject.Find("stawberry").AddComponent<dg>();
	}
	
	/// <summary>
	/// The same swap loop as the pig's, now leading to the dog at +6s.
	/// </summary>
	void ZebraAnimation1(){
		zebra1.SetActive (false);
		zebra2.SetActive (true);

		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("ZebraAnimation2", 1f);
		}else {
			Invoke("MoveZebraAfterDeliver", 3f);
			Invoke("Dog", 3f+3f);
		} 
	}
	
	void ZebraAnimation2(){
		zebra1.SetActive (true);
		zebra2.SetActive (false);

		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("ZebraAnimation1", 1f);
		}else{
			Invoke("MoveZebraAfterDeliver", 3f);
			Invoke("Dog", 3f+3f);
		}
	}
	
	
	void MoveZebraAfterDeliver(){
		if (GameObject.Find ("zebra1") != null) {
			iTween.MoveTo(GameObject.Find("zebra1"), iTween.Hash("x", 6.26f, "y", 0.4475023f, "time", 5f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo(GameObject.Find("zebra2"), iTween.Hash("x", 6.26f, "y", 0.4475023f, "time", 5f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		}
	}

	void Dog(){
		GenerlClass.count = 3;
		JuiceGlassHandler.instance.Refreshitem();
		dogglass.SetActive(true);
		dogfruittray.SetActive (true);
		zebrafruittray.SetActive (false);
		
		// The dog's target height differs from the other animals, and its exit at the end uses its
		// own x and y.
		iTween.MoveTo(GameObject.Find("dog1"), iTween.Hash("x", -0.1887708f, "y", 0.8f, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "DogAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("dog2"), iTween.Hash("x", -0.1887708f, "y", 0.8f, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		
		Invoke ("dogJuiceThought", 3f);
	}

	void dogJuiceThought(){

		GenerlClass.thoughtbubble = "YES";
		dogthoughtbubble.SetActive (true); //active it after
		
		GameObject.Find("apple").AddComponent<dg>();
		GameObject.Find("pear").AddComponent<dg>();
		GameObject.Find("pineapple").AddComponent<dg>();
	}
	
	/// <summary>
	/// The same loop again, now handing off to the cat.
	/// </summary>
	void DogAnimation1(){
		dog1.SetActive (false);
		dog2.SetActive (true);
		
		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("DogAnimation2", 1f);
		}else {
			Invoke("MoveDogAfterDeliver", 3f);
			Invoke("Cat", 3f+3f);
		} 
	}
	
	void DogAnimation2(){
		dog1.SetActive (true);
		dog2.SetActive (false);
		
		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("DogAnimation1", 1f);
		}else{
			Invoke("MoveDogAfterDeliver", 3f);
			Invoke("Cat", 3f+3f);
		}
	}
	
	
	void MoveDogAfterDeliver(){
		if (GameObject.Find ("dog1") != null) {
			iTween.MoveTo(GameObject.Find("dog1"), iTween.Hash("x", 6.905478f, "y", 0.5083088f, "time", 5f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo(GameObject.Find("dog2"), iTween.Hash("x", 6.905478f, "y", 0.5083088f, "time", 5f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		}
	}

	void Cat(){
		GenerlClass.count = 4;
		
		JuiceGlassHandler.instance.Refreshitem();
		catglass.SetActive(true);
		catfruittray.SetActive (true);
		dogfruittray.SetActive (false);	
		
		iTween.MoveTo(GameObject.Find("cat1"), iTween.Hash("x", -0.6184496f, "y", 0.7525983f, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "CatAnimation1", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("cat2"), iTween.Hash("x", -0.6184496f, "y", 0.7525983f, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
	
		Invoke ("CatThoughtBubble", 3f);
	}

	void CatThoughtBubble(){
		GenerlClass.thoughtbubble = "YES";
		catthoughtbubble.SetActive (true); //active it after
		GameObject.Find("banana").AddComponent<dg>();
		GameObject.Find("grapes").AddComponent<dg>();
		GameObject.Find("pear").AddComponent<dg>();

	}
	
	void CatAnimation1(){
		cat1.SetActive (false);
		cat2.SetActive (true);

		// The cat is the last customer, so its exit schedules only MoveCatAfterDeliver and no next
		// call.
		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("CatAnimation2", 1f);
		}else {
			Invoke("MoveCatAfterDeliver", 3f);

		} 
	}
	
	void CatAnimation2(){
		cat1.SetActive (true);
		cat2.SetActive (false);

		if (GenerlClass.thoughtdestroy == "NO") {		
			Invoke ("CatAnimation1", 1f);
		}else{
			Invoke("MoveCatAfterDeliver", 3f);

		}
	}
	
	
	void MoveCatAfterDeliver(){
		// This is the same active-only lookup, written with UnityEngine.Object's implicit bool
		// conversion instead of a null comparison.
		if (GameObject.Find ("cat1")) {
			iTween.MoveTo(GameObject.Find("cat1"), iTween.Hash("x", 6.273965f, "y", 1.006995f, "time", 5f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo(GameObject.Find("cat2"), iTween.Hash("x", 6.273965f, "y", 1.006995f, "time", 5f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		}

		// Setting the color to opaque white and enabling each tk2dButton shows the end-of-level
		// buttons and makes them respond to input.
		GameObject.Find ("NextBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("NextBtn").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("Home").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Home").GetComponent<tk2dButton> ().enabled = true;
		// AddComponent attaches a new niddle every time it runs, and this method is reached once
		// per cat exit.
		GameObject.Find("Home").AddComponent<niddle>();
		
		GameObject.Find ("Retry").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Retry").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("Retry").AddComponent<niddle>();
	}
	
	/// <summary>
	/// Only turns on the loading panel through the Loadingpanal singleton and does not load a scene
	/// itself. GoToNextLevel is the method that records completion and moves on.
	/// </summary>
	public void NextLevel(){
		print ("Level Selection......");
		Loadingpanal.Instance.EnableLoading();
	}
	
	public void GoToNextLevel(){
		GenerlClass.completelevel4 = "YES";
		// Sets completelevel4 before loading LevelSelection, so that scene can read the flag once
		// it is loaded.
		SceneManager.LoadScene ("LevelSelection");
		
	}
	
	public void Home(){
		GenerlClass.completelevel3 = "YES";
		
		SceneManager.LoadScene ("MainMenu");
	}
	
	public void Retry(){
		GenerlClass.completelevel3 = "YES";
		// Reloading the scene runs Start again, which resets thoughtdestroy to "NO" and restarts
		// the chain from the pig.
		SceneManager.LoadScene ("Level4");

	}
}
