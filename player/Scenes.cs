// The host's part: how each scene is built. Only the objects that the scripts find or hold, placed as their iTween calls expect.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register ()
	{
		Host.RegisterScene ("SplashScene", () => Obj ("SplashScene", 0, 0).AddComponent<SplashScene> ());
		Host.RegisterScene ("MainMenu", BuildMainMenu);
		Host.RegisterScene ("LevelSelection", BuildLevelSelection);
		// each customer: the animal, its three fruits, the juice named for it
		Host.RegisterScene ("Level1", () => BuildLevel<Level1> ("", "cat apple banana stawberry redjuice"));
		// Each extra, here "duck3" and "duck4", becomes an inactive object at (-0.4, 0.5) that is
		// held in the level script's field of the same name, if the script has one.
		Host.RegisterScene ("Level2", () => BuildLevel<Level2> ("duck3 duck4", "dog grapes peach stawberry grapesjuice", "duck apple pear pineapple pineapplejuice"));
		Host.RegisterScene ("Level3", () => BuildLevel<Level3> ("monkey3", "monkey grapes banana pear orangejuice", "pig apple banana stawberry redjuice",
			"zebra grapes peach stawberry grapesjuice"));
		Host.RegisterScene ("Level4", () => BuildLevel<Level4> ("", "pig grapes peach stawberry grapesjuice", "zebra apple banana stawberry redjuice",
			"dog apple pear pineapple pineapplejuice", "cat banana grapes pear orangejuice"));
	}

	static void BuildMainMenu ()
	{
		GameObject menu = Obj ("MainMenu", 0, 0);
		menu.AddComponent<MainMenu> ();
		menu.AddComponent<AdsManager> ();
		Obj ("Title", -2.6f, 5);
		Button ("Play", -1.6f, -5, menu, "Play", true);
	}

	static void BuildLevelSelection ()
	{
		GameObject selection = Obj ("LevelSelection", 0, 0);
		selection.AddComponent<LevelSelection> ();
		selection.AddComponent<AdsManager> ();
		Obj ("Title", 0, 5);
		string[] animals = { "Monkey", "Cat", "Dog", "Sheep" };
		// The buttons sit at x = -3 + 1.8i, so they run from -3 to 2.4. Only Level1's button, i ==
		// 0, starts live.
		for (int i = 0; i < animals.Length; i++) {
			Obj (animals [i], -3 + 1.8f * i, -5);
			Button ("Level" + (i + 1), -3 + 1.8f * i, -1.8f, selection, animals [i], i == 0);
		}
	}

	static void BuildLevel<T> (string extras, params string[] customers) where T : MonoBehaviour
	{
		// The root is named after the level type. Loadingpanal goes on this same object because
		// its LoadingDone uses SendMessage, which reaches only this object's behaviours.
		GameObject level = Obj (typeof (T).Name, 0, 0);
		T script = level.AddComponent<T> ();
		level.AddComponent<Loadingpanal> ().panel = Obj ("LoadingPanel", 0, 0, false);

		GameObject jug = Obj ("Jug", 2, -1);
		Sprite (jug, 1);
		Box (jug, 1.2f, 1.2f).enabled = false;
		BlenderHandler1 blender = jug.AddComponent<BlenderHandler1> ();
		jug.AddComponent<JugHandler> ();
		Button ("JucirCap", 2, -0.3f, jug, "JucircapOn", true);
		// Both blender buttons share one spot. The Off button starts inactive, so only one of the
		// two can be found at a time.
		blender.brn1 = Button ("BlenderOn", 3.5f, -2.5f, jug, "BlenderOn", true);
		blender.btn2 = Button ("BlenderOff", 3.5f, -2.5f, jug, "BlenderOff", true);
		blender.btn2.SetActive (false);
		Sprite (Obj ("TempJug", 3.2f, -0.8f), 0);
		Sprite (Obj ("tempJucirCap", 3.2f, -0.1f), 0);
		foreach (string sound in new[] { "Blendersound", "FruitCollide" })
			Obj (sound, 0, 0).AddComponent<AudioSource> ();
		foreach (string juice in new[] { "RedJuice", "GrapesJuice", "OrangeJuice", "PineAppleJuice" })
			Obj (juice, 2, -1.4f).AddComponent<ParticleSystem> ();
		float x = -1.9f;
		foreach (string garnish in new[] { "lime", "umbrella1", "creamsplash", "Straw" }) {
			// x is increased before it is used, so the four garnishes sit at x = -1.2, -0.5, 0.2
			// and 0.9.
			GameObject item = Obj (garnish, x += 0.7f, -2.6f);
			Sprite (item, 1);
			Box (item, 0.5f, 0.5f);
			item.AddComponent<dg> ();
		}
		Box (Obj ("Glass", -0.4f, 0.5f), 1, 1).enabled = false;
		// The message names the method on the level script, which for Level1 is "NextLeve".
		Button ("NextBtn", 3.8f, 2.4f, level, typeof (T) == typeof (Level1) ? "NextLeve" : "NextLevel", false);
		Button ("Home", -3.8f, 2.4f, level, "Home", false);
		Button ("Retry", -2.8f, 2.4f, level, "Retry", false);

		foreach (string customer in customers) {
			string[] parts = customer.Split (' ');
			string animal = parts [0];
			// Both animal objects start off screen at x = -7. Hold sets them only where the script
			// declares a matching field.
			Hold (script, animal + "1", Obj (animal + "1", -7, 0.7f));
			Hold (script, animal + "2", Obj (animal + "2", -7, 0.7f));
			Hold (script, animal + "thoughtbubble", Obj (animal + "thoughtbubble", 1, 1.8f, false));
			// the tray and the glass wait until their customer comes, unless no field holds them (Level1's)
			GameObject tray = Obj (animal + "fruittray", -3, -2);
			tray.SetActive (!Hold (script, animal + "fruittray", tray));
			for (int i = 1; i <= 3; i++) {
				// The fruits are children of the tray, at x = -3.8, -3.0 and -2.2. While the tray
				// is inactive they count as inactive in the hierarchy and Find does not return
				// them.
				GameObject fruit = Obj (parts [i], -3.8f + 0.8f * (i - 1), -2, true, tray);
				Sprite (fruit, 1);
				Box (fruit, 0.5f, 0.5f);
			}
			// Every customer's glass is named "EmpltyGlass". Find returns the first active one in
			// creation order, which is the order of the customer list.
			GameObject glass = Obj ("EmpltyGlass", 2, -1.8f);
			glass.SetActive (!Hold (script, animal + "glass", glass));
			Box (glass, 0.6f, 0.8f);
			glass.AddComponent<JuiceGlassHandler> ();
			// A y scale of 0 makes the juice start with no height.
			Obj (parts [4], 2, -1.8f, true, glass).transform.localScale = new Vector3 (1, 0, 1);
			foreach (string dressing in new[] { "emptyglasslime", "emptyglassstraw", "emptyglassumbrella", "emptyglasscream" })
				Sprite (Obj (dressing, 2, -1.8f, true, glass), 0);
		}
		foreach (string extra in extras.Split (' ', System.StringSplitOptions.RemoveEmptyEntries))
			Hold (script, extra, Obj (extra, -0.4f, 0.5f, false));
	}

	// Sets the script's field of that name, when it has one.
	static bool Hold (MonoBehaviour script, string field, GameObject obj)
	{
		// GetField without binding flags sees only public fields. A private field is left unset
		// and Hold returns false, so the tray or glass stays active.
		FieldInfo info = script.GetType ().GetField (field);
		info?.SetValue (script, obj);
		return info != null;
	}

	static GameObject Obj (string name, float x, float y, bool active = true, GameObject parent = null)
	{
		GameObject obj = new GameObject (name);
		obj.transform.position = new Vector3 (x, y, 0);
		// A null parent leaves the object at the root. Position is set in world space before
		// parenting, and parenting does not move it.
		obj.transform.parent = parent?.transform;
		obj.SetActive (active);
		return obj;
	}

	static void Sprite (GameObject obj, float alpha)
	{
		obj.AddComponent<tk2dSprite> ().color = new Color (1, 1, 1, alpha);
	}

	static BoxCollider Box (GameObject obj, float width, float height)
	{
		BoxCollider box = obj.AddComponent<BoxCollider> ();
		box.size = new Vector3 (width, height, 1);
		return box;
	}

	// A live button is opaque and enabled; the others wait, transparent and disabled, for the scripts to open them.
	static GameObject Button (string name, float x, float y, GameObject target, string message, bool live)
	{
		GameObject obj = Obj (name, x, y);
		Sprite (obj, live ? 1 : 0);
		tk2dButton button = obj.AddComponent<tk2dButton> ();
		button.target = target;
		button.message = message;
		// A button that is not live keeps its target and message but stays disabled until a script
		// enables it.
		button.enabled = live;
		return obj;
	}
}
