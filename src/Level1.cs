/*
 * Runs level one's opening: it registers a static instance, resets shared GenerlClass flags and
 * tweens the cats into view. When cat1 arrives, CatAnimation1 and CatAnimation2 start swapping
 * which cat is shown every second while GenerlClass.thoughtdestroy stays "NO". Once that flag
 * changes, the loop ends by calling MoveAfterJuiceDelivered three seconds later, which slides the
 * visible cat away and enables the Next, Home and Retry buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1 : MonoBehaviour
{
	/// <summary>
	/// Only the first Level1 to start is stored; later ones leave it unchanged.
	/// </summary>
	public static Level1 instance;

	public GameObject cat1;

	public GameObject cat2;

	public GameObject catthoughtbubble;

	private void Start()
	{
		if (Level1.instance == null)
		{
			Level1.instance = this;
		}
		GenerlClass.Level = "level1";
		// Must be "NO" before the loop starts, or the first swap goes straight to the exit move.
		GenerlClass.thoughtdestroy = "NO";
		this.Cat();
	}

	private void Update()
	{
	}

	private void Cat()
	{
		// Only this tween names a completion callback, so CatAnimation1 runs once, when cat1
		// arrives; cat2's tween to the same point has none.
		iTween.MoveTo(GameObject.Find("cat1"), iTween.Hash(new object[]
		{
			"x",
			-0.6184496f,
			"y",
			0.74f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeOutBack,
			"oncomplete",
			"CatAnimation1",
			"oncompletetarget",
			base.gameObject
		}));
		iTween.MoveTo(GameObject.Find("cat2"), iTween.Hash(new object[]
		{
			"x",
			-0.6184496f,
			"y",
			0.74f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeOutBack,
			"oncomplete",
			string.Empty,
			"oncompletetarget",
			base.gameObject
		}));
		// Timed from the start of the one-second tweens, so the bubble appears about two seconds
		// after they finish.
		base.Invoke("CatThoughtBubble", 3f);
	}

	private void CatThoughtBubble()
	{
		this.catthoughtbubble.SetActive(true);
		GenerlClass.thoughtbubble = "YES";
		GameObject.Find("apple").AddComponent<dg>();
		GameObject.Find("banana").AddComponent<dg>();
		GameObject.Find("stawberry").AddComponent<dg>();
	}

	private void CatAnimation1()
	{
		this.cat1.SetActive(false);
		this.cat2.SetActive(true);
		if (GenerlClass.thoughtdestroy == "NO")
		{
			// Invoke takes the method name as a string, so renaming these methods breaks the loop
			// without a compile error.
			base.Invoke("CatAnimation2", 1f);
		}
		else
		{
			base.Invoke("MoveAfterJuiceDelivered", 3f);
		}
	}

	private void CatAnimation2()
	{
		this.cat1.SetActive(true);
		this.cat2.SetActive(false);
		if (GenerlClass.thoughtdestroy == "NO")
		{
			base.Invoke("CatAnimation1", 1f);
		}
		else
		{
			base.Invoke("MoveAfterJuiceDelivered", 3f);
		}
	}

	public void MoveAfterJuiceDelivered()
	{
		// GameObject.Find returns only active objects, so this picks whichever cat the loop left
		// visible.
		if (GameObject.Find("cat1") != null)
		{
			iTween.MoveTo(GameObject.Find("cat1"), iTween.Hash(new object[]
			{
				"x",
				6.273965f,
				"y",
				1.006995f,
				"time",
				5f,
				"easetype",
				iTween.EaseType.easeOutBack,
				"oncomplete",
				string.Empty,
				"oncompletetarget",
				base.gameObject
			}));
		}
		else
		{
			iTween.MoveTo(GameObject.Find("cat2"), iTween.Hash(new object[]
			{
				"x",
				6.273965f,
				"y",
				1.006995f,
				"time",
				5f,
				"easetype",
				iTween.EaseType.easeOutBack,
				"oncomplete",
				string.Empty,
				"oncompletetarget",
				base.gameObject
			}));
		}
		GameObject.Find("NextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("NextBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Home").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("Home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Home").AddComponent<niddle>();
		GameObject.Find("Retry").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("Retry").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Retry").AddComponent<niddle>();
	}

	public void NextLeve()
	{
		print("Level Selection......");
		Loadingpanal.Instance.EnableLoading();
	}

	public void GoToNextLevel()
	{
		// GoToNextLevel, Home and Retry each set completelevel2 to "YES" before loading their
		// scene by name.
		GenerlClass.completelevel2 = "YES";
		SceneManager.LoadScene("LevelSelection");
	}

	public void Home()
	{
		GenerlClass.completelevel2 = "YES";
		SceneManager.LoadScene("MainMenu");
	}

	public void Retry()
	{
		GenerlClass.completelevel2 = "YES";
		SceneManager.LoadScene("Level1");
	}
}
