using UnityEngine;

// The button's attention wiggle: swings it between two fixed angles for as long as it lives.
public class niddle : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
		NiddleLeft ();
	}

	void NiddleLeft(){
		transform.localEulerAngles = new Vector3 (0f, 0f, 10f);
		Invoke ("NiddleRight", 0.25f);
	}

	void NiddleRight(){
		transform.localEulerAngles = new Vector3 (0f, 0f, -10f);
		Invoke ("NiddleLeft", 0.25f);
	}
}
