using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScene : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		Invoke ("LoadNextScene", 3f);
	}

	void LoadNextScene()
	{
		SceneManager.LoadScene ("MainMenu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
