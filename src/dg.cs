using UnityEngine;

// The drag: the object follows the pointer and goes back to where the drag began when it is let go.
public class dg : MonoBehaviour 
{
	Vector3 startposition;

	void OnMouseDown(){
		startposition = transform.position;
	}

	void OnMouseDrag(){
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}

	void OnMouseUp(){
		transform.position = startposition;
	}
}
