/*
 * Runs the blender and jug for a juice-making scene, with all progress kept in GenerlClass statics
 * rather than on this component. When something enters this object's trigger, GenerlClass.Level
 * and GenerlClass.count pick one recipe: its three fruits play the "FruitCollide" sound and are
 * destroyed, and "EmpltyGlass" starts a JugHandler pour once juiceready is "Yes". BlenderOn works
 * only while jugcap is "Close", and BlenderOff sets juiceready. JucircapOn toggles the cap and the
 * "Jug" box collider, but only after thoughtbubble becomes "YES".
 */
using UnityEngine;
using UnityEngine.Advertisements; 
public class BlenderHandler1 : MonoBehaviour
{
	public static BlenderHandler1 instance; 
	/// <summary>
	/// Shown while the blender is idle; BlenderOn hides it and BlenderOff shows it again.
	/// </summary>
	public GameObject brn1;
	/// <summary>
	/// Shown only while the blender runs, so the two objects always swap visibility together.
	/// </summary>
	public GameObject btn2;
	/// <summary>
	/// Static, so the cap toggle state is shared by every instance and outlives scene reloads; 1
	/// means the next JucircapOn call tries to open the cap.
	/// </summary>
	static int jugcapcount=1;
	
	
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Objects are matched by exact GameObject name, so "EmpltyGlass" and "stawberry" must match
	/// the scene's object names character for character.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
		print ("Jug Collider Enter");

		// for level1 juice
		if(GenerlClass.Level=="level1")
		{
			// A glass that arrives before juiceready is "Yes" falls through to the fruit test,
			// matches no fruit name, and is ignored.
			if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
			{
				JugHandler.instance.Tempjugfunction();
				JugHandler.instance.RedJuiceMethod();
			}
			else if(coll.gameObject.name=="apple"||coll.gameObject.name=="banana"||coll.gameObject.name=="stawberry")
			{
				// Find runs on every hit; if no object named "FruitCollide" exists, the chained
				// GetComponent call throws before the fruit is destroyed.
				GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
				Destroy(coll.gameObject);
			}
		
		}
		// This chain starts a new if, but a "level1" value fails every test in it, so a contact is
		// handled at most once.
		if(GenerlClass.Level=="level2")
		{
			// for Level2 juice

			if(GenerlClass.count==1)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.GrapesJuiceMethod();
				}
				else if(coll.gameObject.name=="grapes"||coll.gameObject.name=="peach"||coll.gameObject.name=="stawberry")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}

			}
			else if(GenerlClass.count==2)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.PineappleJuiceMethod();
				}
				else if(coll.gameObject.name=="apple"||coll.gameObject.name=="pear"||coll.gameObject.name=="pineapple")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}
			}

		}
		// For level3 juice
		else if(GenerlClass.Level=="level3")
		{

			if(GenerlClass.count==1)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.OrangeJuiceMethod();
				}
				else if(coll.gameObject.name=="grapes"||coll.gameObject.name=="banana"||coll.gameObject.name=="pear")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}

			}
			else if(GenerlClass.count==2)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.RedJuiceMethod();
				}
				else if(coll.gameObject.name=="apple"||coll.gameObject.name=="banana"||coll.gameObject.name=="stawberry")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}
			}
			else if(GenerlClass.count==3)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.GrapesJuiceMethod();
				}
				else if(coll.gameObject.name=="grapes"||coll.gameObject.name=="peach"||coll.gameObject.name=="stawberry")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}
			}
		}
		// Level4 juice
		else if(GenerlClass.Level=="level4")
		{

			if(GenerlClass.count==1)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.GrapesJuiceMethod();
				}
				else if(coll.gameObject.name=="peach"||coll.gameObject.name=="grapes"||coll.gameObject.name=="stawberry")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}

			}
			else if(GenerlClass.count==2)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.RedJuiceMethod();
				}
				else if(coll.gameObject.name=="apple"||coll.gameObject.name=="banana"||coll.gameObject.name=="stawberry")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}
			}
			else if(GenerlClass.count==3)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.PineappleJuiceMethod();
				}
				else if(coll.gameObject.name=="apple"||coll.gameObject.name=="pineapple"||coll.gameObject.name=="pear")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}
			}
			else if(GenerlClass.count==4)
			{
				if(coll.gameObject.name=="EmpltyGlass"&&GenerlClass.juiceready=="Yes")
				{
					JugHandler.instance.Tempjugfunction();
					JugHandler.instance.OrangeJuiceMethod();
				}
				else if(coll.gameObject.name=="banana"||coll.gameObject.name=="grapes"||coll.gameObject.name=="pear")
				{
					GameObject.Find("FruitCollide").GetComponent<AudioSource>().Play();
					Destroy(coll.gameObject);
				}
			}
		
		}
		
	}
	//Blender Button
	void BlenderOn()
	{
		// Blending needs the cap closed, so a cap opened through JucircapOn blocks starting the
		// blender.
		if(GenerlClass.jugcap=="Close")
		{
			print("Blender Start");
		GameObject.Find("Blendersound").GetComponent<AudioSource>().Play();
			brn1.SetActive(false);
			btn2.SetActive(true);
		}
	}
	
	void BlenderOff()
	{
		print("Blender OFF");
		GameObject.Find("Blendersound").GetComponent<AudioSource>().Stop();
		
		btn2.SetActive(false);
		brn1.SetActive(true);
		// This runs even if BlenderOn never started, so any call to BlenderOff marks the juice
		// ready.
		GenerlClass.juiceready="Yes";
	}

	void JucircapOn()
	{
		// thoughtbubble starts as null, so the cap stays fixed until other code sets it to "YES".
		if(GenerlClass.thoughtbubble=="YES"){
		print("Jug Cap...");
			// Opening needs both counter 1 and jugcap "Close"; any other pair, such as counter 1
			// with jugcap "Open", takes the else branch, which closes the cap and resets the
			// counter.
			if(jugcapcount==1&&GenerlClass.jugcap=="Close")
			{
				print("Juice Cap IF Condition");

				GameObject.Find("JucirCap").transform.localEulerAngles=new Vector3(0f,-4.06f,-41.033f);
				// The collider is enabled only while the cap is open and disabled again when it
				// closes.
				GameObject.Find("Jug").GetComponent<BoxCollider>().enabled=true;
				GenerlClass.jugcap="Open";
				jugcapcount=2;
		}
		else
		{
				print("Juice Cap Else Condition");
GameObject.Find("JucirCap").transform.localEulerAngles=new Vector3(0.2978671f,0.5874252f,0.04945409f);
				GameObject.Find("Jug").GetComponent<BoxCollider>().enabled=false;
				GenerlClass.jugcap="Close";
			jugcapcount=1;
			}
		}
	}
}
