using UnityEngine;

public class Loadingpanal : MonoBehaviour 
{
	public static Loadingpanal Instance;
	public GameObject panel;

	// Use this for initialization
	void Start () {
		if (Instance == null) {
			Instance = this;
		}
	}

	public void EnableLoading(){
		panel.SetActive (true);
		Invoke ("LoadingDone", 2f);
	}

	// the level script on this object records the unlock and loads LevelSelection
	void LoadingDone(){
		SendMessage ("GoToNextLevel");
	}
}
