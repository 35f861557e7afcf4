/*
 * Fills a jug with one of four juices: Tempjugfunction swaps the visible jug sprites for a
 * temporary jug and disables the jug's collider. A juice method then plays its particle effect and
 * grows a named juice object's y scale in a timed loop between JuiceScaleIncrease and
 * IncreaseScale, which share the static scalestep and juicename. Once the scale reaches 1, or the
 * temporary jug is hidden, the juice method stops its particles and ComptTempjugFunction shows the
 * original jug again and sets GenerlClass.juiceready to "NO".
 */
using UnityEngine;
using UnityEngine.Advertisements; 
public class JugHandler : MonoBehaviour {
	/// <summary>
	/// Set only by the first Start that runs; later instances leave it pointing at the first.
	/// </summary>
	public static JugHandler instance = null;
	/// <summary>
	/// Added to the juice object's y scale on each step; each juice method resets it to 0 and
	/// IncreaseScale raises it by 0.1.
	/// </summary>
	public static float scalestep;
	public static string juicename;
	
	// Use this for initialization
	void Start () 
	{
		if (instance == null) 
		{
			instance = this;
		}
	}
	
	public void Tempjugfunction()
	{
		// The juice methods test TempJug's alpha being exactly 1 to decide whether pouring may
		// continue.
		GameObject.Find("Jug").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);//alpha value set 0 for full transparent nad 1 for visible complete.
		GameObject.Find("JucirCap").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		
		GameObject.Find("TempJug").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("tempJucirCap").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("Jug").GetComponent<BoxCollider>().enabled=false;
	}
	
	public void ComptTempjugFunction()
	{

		GameObject.Find("TempJug").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("tempJucirCap").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		
		GameObject.Find("Jug").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("JucirCap").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GenerlClass.juiceready="NO";
	}
	
	public void RedJuiceMethod()
	{
		scalestep=0;
		juicename="redjuice";
		// The lowercase name is the fill object whose scale grows, while the capitalized RedJuice
		// is its particle system.
		if(GameObject.Find("TempJug").GetComponent<tk2dSprite>().color.a==1&&GameObject.Find("redjuice").transform.localScale.y<1)
		{
			GameObject.Find("RedJuice").GetComponent<ParticleSystem>().Play();
			JuiceScaleIncrease();// Increase the fuice to jug of red
		}
		else
		{

			GameObject.Find("RedJuice").GetComponent<ParticleSystem>().Stop();
			ComptTempjugFunction();
		}

	}
	
	// Grapes JUice
	public void GrapesJuiceMethod()
	{
		scalestep=0;
		juicename="grapesjuice";
		if(GameObject.Find("TempJug").GetComponent<tk2dSprite>().color.a==1&&GameObject.Find("grapesjuice").transform.localScale.y<1)
		{
			GameObject.Find("GrapesJuice").GetComponent<ParticleSystem>().Play();
			JuiceScaleIncrease();// Increase the juice in the jug
		}
		else
		{
			
			GameObject.Find("GrapesJuice").GetComponent<ParticleSystem>().Stop();
			ComptTempjugFunction();
		}
		
	}
	public void OrangeJuiceMethod()
	{
		scalestep=0;
		juicename="orangejuice";
		if(GameObject.Find("TempJug").GetComponent<tk2dSprite>().color.a==1&&GameObject.Find("orangejuice").transform.localScale.y<1)
		{
			GameObject.Find("OrangeJuice").GetComponent<ParticleSystem>().Play();
			JuiceScaleIncrease();// Increase the juice in the jug
		}
		else
		{
			
			GameObject.Find("OrangeJuice").GetComponent<ParticleSystem>().Stop();
			ComptTempjugFunction();
		}
		
	}
	public void PineappleJuiceMethod()
	{
		juicename="pineapplejuice";
		scalestep=0;
		if(GameObject.Find("TempJug").GetComponent<tk2dSprite>().color.a==1&&GameObject.Find("pineapplejuice").transform.localScale.y<1)
		{
			GameObject.Find("PineAppleJuice").GetComponent<ParticleSystem>().Play();
			JuiceScaleIncrease();// Increase the juice in the jug
		}
		else
		{
			
			GameObject.Find("PineAppleJuice").GetComponent<ParticleSystem>().Stop();
			ComptTempjugFunction();
		}
		
	}
	/// <summary>
	/// Starting at y 0, the step grows 0, 0.1, 0.2, 0.3, 0.4, so y goes 0, 0.1, 0.3, 0.6, about
	/// 1.0, one step every 3 seconds.
	/// </summary>
	void JuiceScaleIncrease()
	{
		if(GameObject.Find(juicename).transform.localScale.y<1)
		{
			GameObject.Find(juicename).transform.localScale=new Vector3(1f,GameObject.Find(juicename).transform.localScale.y+scalestep,1f);
			// Invoke finds the method by its name string, so renaming IncreaseScale or
			// JuiceScaleIncrease stops the loop.
			Invoke("IncreaseScale",1f);
		}
		else if(juicename=="redjuice")
		{
			// At full scale, control returns to the juice method for juicename, whose else branch
			// stops the particles and restores the jug.
			RedJuiceMethod();
		}
		else if(juicename=="grapesjuice")
		{
			GrapesJuiceMethod();
		}
		else if(juicename=="pineapplejuice")
		{
			PineappleJuiceMethod();
		}
		else if(juicename=="orangejuice")
		{
			OrangeJuiceMethod();
		}
	}
	void IncreaseScale()
	{
		scalestep+=0.1f;
		Invoke("JuiceScaleIncrease",2);
	}
}
