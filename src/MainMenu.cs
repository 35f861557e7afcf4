/*
 * Slides the title and Play button onto the main menu. When Play's move completes, BtneEffect adds
 * a niddle component to it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
		
		iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("x", -2.623786f, "y", -0.2107425f, "time", 10f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "", "oncompletetarget", this.gameObject));
		
		iTween.MoveTo(GameObject.Find("Play"), iTween.Hash("x", -1.619848f, "y", -1.738448f, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete", "BtneEffect", "oncompletetarget", this.gameObject));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void BtneEffect(){
		GameObject.Find ("Play").AddComponent<niddle>();
	}
	
	/// <summary>
	/// Shows an interstitial before opening LevelSelection.
	/// </summary>
	void Play(){
		//Ad Interstitial
		AdsManager.Instance.Show_AdmobInterstitial();
		SceneManager.LoadScene("LevelSelection");
	}
}
