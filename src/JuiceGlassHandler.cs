/*
 * Reacts to objects touching this object's trigger collider in a drink-making scene, picking its
 * behaviour from the shared GenerlClass.Level string, the round number in GenerlClass.count and
 * the exact name of the touching object. When Glass enters, it hides the current animal's thought
 * bubble on the matching Level1–Level4 singleton, plays the FruitCollide sound, destroys
 * EmpltyGlass and sets GenerlClass.thoughtdestroy to "YES". Garnishes (lime, umbrella1,
 * creamsplash) and Straw take effect only once the round's juice object has a local Y scale of at
 * least 0.9, which turns the matching sprite opaque white. Straw also attaches dg to EmpltyGlass
 * and enables Glass's BoxCollider. While creamsplash stays inside on some rounds, the
 * emptyglasscream sprite fades in step by step, and Refreshitem sets the shared flags back to "NO"
 * and restores the JucirCap rotation.
 */
using System;
using UnityEngine;

public class JuiceGlassHandler : MonoBehaviour
{
	/// <summary>
	/// The first instance whose Start runs fills this slot, and later instances leave it unchanged.
	/// </summary>
	public static JuiceGlassHandler instance;

	/// <summary>
	/// Unity calls every Awake before any Start, so code that reads instance from another object's
	/// Awake finds it still unset.
	/// </summary>
	private void Start()
	{
		if (JuiceGlassHandler.instance == null)
		{
			JuiceGlassHandler.instance = this;
		}
	}

	private void Update()
	{
	}

	/// <summary>
	/// Runs once, when a collider starts to overlap this trigger. Matching is by exact string on
	/// level, round and object name, so renaming any scene object turns its branch off without an
	/// error. Level 1 never checks count, so its branches run whatever round count holds.
	/// </summary>
	private void OnTriggerEnter(Collider coll)
	{
		if (GenerlClass.Level == "level1")
		{
			if (coll.gameObject.name == "Glass")
			{
				MonoBehaviour.print("Destroy Glass");
				// Level1.instance must already be set, or this throws. The bubble is only
				// deactivated, not destroyed.
				Level1.instance.catthoughtbubble.SetActive(false);
				GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
				// Unity runs Destroy at the end of the frame, so EmpltyGlass can still be found by
				// name for the rest of this frame.
				UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
				// Other code reads this string flag, and Refreshitem sets it back to "NO".
				GenerlClass.thoughtdestroy = "YES";
			}
			else if (coll.gameObject.name == "lime")
			{
				// Worked example: with redjuice at scale 0.85, a lime entering does nothing at
				// all, with no sound. At 0.9 or more, the same contact plays the sound and reveals
				// the lime. A lime that entered too early must leave and come back, because this
				// check runs only on entry.
				if (GameObject.Find("redjuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					// White at full alpha draws the tk2d sprite in its own colours, fully opaque.
					GameObject.Find("emptyglasslime").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				}
			}
			else if (coll.gameObject.name == "Straw" && GameObject.Find("redjuice").transform.localScale.y >= 0.9)
			{
				// The juice test is part of the else-if condition, so a Straw that arrives before
				// the fill reaches 0.9 matches no branch and is ignored.
				GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
				GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				// This script enables Glass's BoxCollider only here, after a Straw has met the
				// fill threshold.
				GameObject.Find("EmpltyGlass").AddComponent<dg>();
				GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
			}
		}
		else if (GenerlClass.Level == "level2")
		{
			// Each level is split into rounds by count. Any count value not listed below matches
			// nothing, and the contact is ignored.
			if (GenerlClass.count == 1)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level2.instance.dogthoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "umbrella1")
				{
					// In level 2, round 1 gates on grapesjuice and takes umbrella1 as its garnish.
					if (GameObject.Find("grapesjuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglassumbrella").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("grapesjuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if (GenerlClass.count == 2)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level2.instance.duckthoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "creamsplash")
				{
					// Here the gate is pineapplejuice. The fade-in of emptyglasscream for this
					// round happens separately in OnTriggerStay, and that fade does not check the
					// juice level.
					if (GameObject.Find("pineapplejuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						// Unlike the lime and umbrella branches, this recolours the creamsplash
						// object itself, not a glass sprite.
						GameObject.Find("creamsplash").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("pineapplejuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		else if (GenerlClass.Level == "level3")
		{
			// Level 3 has three rounds: orangejuice, then redjuice, then grapesjuice.
			if (GenerlClass.count == 1)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level3.instance.monkeythoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "umbrella1")
				{
					if (GameObject.Find("orangejuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglassumbrella").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("orangejuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if (GenerlClass.count == 2)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level3.instance.pigthoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "umbrella1")
				{
					// Round 2 accepts both umbrella1 and creamsplash, and each is gated on
					// redjuice separately.
					if (GameObject.Find("redjuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglassumbrella").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "creamsplash")
				{
					if (GameObject.Find("redjuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("creamsplash").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("redjuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if (GenerlClass.count == 3)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level3.instance.zebrathoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "lime")
				{
					// Round 3 uses the lime garnish with grapesjuice as its gate.
					if (GameObject.Find("grapesjuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglasslime").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("grapesjuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		else if (GenerlClass.Level == "level4")
		{
			// Level 4 has four rounds, gated on grapesjuice, redjuice, pineapplejuice and
			// orangejuice in that order.
			if (GenerlClass.count == 1)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level4.instance.pigthoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "umbrella1")
				{
					// Both umbrella1 and lime are accepted here. The names differ, so the order of
					// the else-if checks does not change which one matches.
					if (GameObject.Find("grapesjuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglassumbrella").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "lime")
				{
					if (GameObject.Find("grapesjuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglasslime").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("grapesjuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if (GenerlClass.count == 2)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level4.instance.zebrathoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "lime")
				{
					if (GameObject.Find("redjuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglasslime").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("redjuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if (GenerlClass.count == 3)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level4.instance.dogthoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "lime")
				{
					if (GameObject.Find("pineapplejuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglasslime").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "creamsplash")
				{
					if (GameObject.Find("pineapplejuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("creamsplash").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("pineapplejuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if (GenerlClass.count == 4)
			{
				if (coll.gameObject.name == "Glass")
				{
					MonoBehaviour.print("Destroy Glass");
					Level4.instance.catthoughtbubble.SetActive(false);
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(GameObject.Find("EmpltyGlass"));
					GenerlClass.thoughtdestroy = "YES";
				}
				else if (coll.gameObject.name == "lime")
				{
					// Round 4 accepts three garnishes, lime, umbrella1 and creamsplash, all gated
					// on orangejuice.
					if (GameObject.Find("orangejuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglasslime").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "umbrella1")
				{
					if (GameObject.Find("orangejuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("emptyglassumbrella").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "creamsplash")
				{
					if (GameObject.Find("orangejuice").transform.localScale.y >= 0.9)
					{
						GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
						GameObject.Find("creamsplash").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				else if (coll.gameObject.name == "Straw" && GameObject.Find("orangejuice").transform.localScale.y >= 0.9)
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					GameObject.Find("emptyglassstraw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("EmpltyGlass").AddComponent<dg>();
					GameObject.Find("Glass").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Called on every physics step while a collider stays in the trigger, so anything done here
	/// adds up over time.
	/// </summary>
	private void OnTriggerStay(Collider coll)
	{
		if (GenerlClass.Level == "level1")
		{
			// In level 1 this only logs, once per physics step, for the whole time anything
			// overlaps.
			print("Level 1");
		}
		else if (GenerlClass.Level == "level2")
		{
			if (GenerlClass.count == 2 && coll.gameObject.name == "creamsplash")
			{
				print("Cream Should Display");
				// Alpha rises by 0.005 per physics step, and red, green and blue are forced to
				// white. Worked example: with a 0.02 s fixed step there are 50 steps a second, so
				// from alpha 0 the cream reaches 1 after 200 steps, about four seconds of steady
				// contact.
				GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color.a + 0.005f);
			}
		}
		else if (GenerlClass.Level == "level3")
		{
			// As in level 2, only round 2 fades the cream in level 3.
			if (GenerlClass.count == 2 && coll.gameObject.name == "creamsplash")
			{
				print("Cream Should Display");
				GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color.a + 0.005f);
			}
		}
		else if (GenerlClass.Level == "level4")
		{
			// Level 4 fades the cream in both round 3 and round 4. The two branches do the same
			// thing.
			if (GenerlClass.count == 3)
			{
				if (coll.gameObject.name == "creamsplash")
				{
					print("Cream Should Display");
					GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color.a + 0.005f);
				}
			}
			else if (GenerlClass.count == 4 && coll.gameObject.name == "creamsplash")
			{
				print("Cream Should Display");
				GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("emptyglasscream").GetComponent<tk2dSprite>().color.a + 0.005f);
			}
		}
	}

	/// <summary>
	/// Public so other scripts can reset state between drinks. Jug without a dg component is
	/// allowed by the null check, but Jug and JucirCap must both exist and be active, because
	/// GameObject.Find returns only active objects.
	/// </summary>
	public void Refreshitem()
	{
		GenerlClass.thoughtdestroy = "NO";
		GenerlClass.thoughtbubble = "NO";
		if (GameObject.Find("Jug").GetComponent<dg>() != null)
		{
			// Disabling dg leaves it attached to Jug, and nothing here removes it.
			GameObject.Find("Jug").GetComponent<dg>().enabled = false;
		}
		// Sets only the local rotation, using fixed Euler angles. Position and scale are left as
		// they are.
		GameObject.Find("JucirCap").transform.localEulerAngles = new Vector3(0.2978671f, 0.5874252f, 0.04945409f);
	}
}
