// Stand-in for the iTween package: MoveTo with the keys the game passes, as a behaviour that the Unity stand-in's frame loop runs.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInBack, easeOutBack }

	Hashtable args;
	Vector3 from;
	float elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	// After delay, moves the object from where it is to (x, y) in time seconds along the ease curve, then sends oncomplete to oncompletetarget.
	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.AddComponent<iTween> ().args = args;
	}

	float Number (string key) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : 0f;

	void Update ()
	{
		float delay = Number ("delay");
		if (elapsed <= delay)
			from = transform.position;
		elapsed += Time.deltaTime;
		if (elapsed <= delay)
			return;
		float t = Math.Min (1f, (elapsed - delay) / Number ("time"));
		float eased = Ease ((EaseType)args ["easetype"], t);
		transform.position = new Vector3 (from.x + (Number ("x") - from.x) * eased, from.y + (Number ("y") - from.y) * eased, from.z);
		if (t < 1f)
			return;
		Destroy (this);
		string oncomplete = (string)args ["oncomplete"];
		if (!string.IsNullOrEmpty (oncomplete))
			((GameObject)args ["oncompletetarget"]).SendMessage (oncomplete);
	}

	static float Ease (EaseType type, float t)
	{
		const float overshoot = 1.70158f;
		if (type == EaseType.easeInBack)
			return t * t * ((overshoot + 1) * t - overshoot);
		t -= 1;
		return t * t * ((overshoot + 1) * t + overshoot) + 1;
	}
}
