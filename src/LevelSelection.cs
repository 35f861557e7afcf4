/*
 * Animates the level-select screen into place, then unlocks levels from saved completion flags.
 * Start slides the title and four animal objects in with staggered delays. The last tween's
 * completion calls levelsAnimation, which runs CheckLevelOpen and marks Level1. Each animal method
 * shows an ad and loads its level scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
		
		iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("x", 0f, "y", 1.4f, "time", 3f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		
		// Animals start at 0, 0.5, 1 and 1.5 seconds and each move takes 4 seconds, so they land
		// one after another at 4, 4.5, 5 and 5.5 seconds.
		iTween.MoveTo(GameObject.Find("Monkey"), iTween.Hash("x", -3.0404f, "y", -0.5963944f, "delay", 0f, "time", 4f, "easetype", iTween.EaseType.easeInBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("Cat"), iTween.Hash("x", -1.2004f, "y", -0.6363944f, "delay", 0.5f, "time", 4f, "easetype", iTween.EaseType.easeInBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("Dog"), iTween.Hash("x", 0.6096001f, "y", -0.6963944f, "delay", 1f, "time", 4f, "easetype", iTween.EaseType.easeInBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		// Only this tween names a completion method. It is the last to finish (1.5 + 4 = 5.5
		// seconds), so the unlock runs after every animal and the 3-second title move are done.
		iTween.MoveTo(GameObject.Find("Sheep"), iTween.Hash("x", 2.3796f, "y", -0.5963944f, "delay", 1.5f, "time", 4f, "easetype", iTween.EaseType.easeInBack,"oncomplete", "levelsAnimation", "oncompletetarget", this.gameObject));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Shows an ad, then switches to the Level1 scene; Cat, Dog and Sheep do the same for Level2 to
	/// Level4.
	/// </summary>
	void Monkey(){
		AdsManager.Instance.Show_Unity_Prority_ChartBoost ();
		SceneManager.LoadScene("Level1");
	}
	
	
	void Cat(){
		AdsManager.Instance.Show_Unity_Prority_ChartBoost ();
		SceneManager.LoadScene("Level2");
		
	}
	
	
	void Dog(){
		AdsManager.Instance.Show_Unity_Prority_ChartBoost ();
		SceneManager.LoadScene("Level3");
	}
	
	void Sheep(){
		AdsManager.Instance.Show_Unity_Prority_ChartBoost ();
		SceneManager.LoadScene("Level4");
	}
	
	void levelsAnimation(){
		CheckLevelOpen ();
		// Level1 gets a niddle component whatever the flags say, while Level2 to Level4 get one
		// only when their flag is set.
		GameObject.Find ("Level1").AddComponent<niddle>();
	}
	
	void CheckLevelOpen(){
		
		// A level counts as done only when its flag equals exactly "YES"; any other value,
		// including null, takes the else branch.
		if (GenerlClass.completelevel2 == "YES") {
			print ("Level 2 complete IF ");
			// The button is enabled and niddle added only on this branch; both branches set the
			// sprite to opaque white.
			GameObject.Find ("Level2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Level2").AddComponent<niddle>();
		} else {
			print ("Level 2 complete ELSE ");
			GameObject.Find ("Level2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}
		if (GenerlClass.completelevel3 == "YES") {
			
			GameObject.Find ("Level3").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Level3").AddComponent<niddle>();

		} else {
			
			GameObject.Find ("Level3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}
		
		if (GenerlClass.completelevel4 == "YES") {
			
			GameObject.Find ("Level4").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Level4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Level4").AddComponent<niddle>();

		} else {
			
			GameObject.Find ("Level4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}
		
		
	}
}
