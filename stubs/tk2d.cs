// Stand-in for 2D Toolkit: a sprite's colour, and a button that sends its message to its target object when tapped.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color (1, 1, 1, 1);
}

public class tk2dButton : MonoBehaviour
{
	public GameObject target;
	public string message;

	void OnMouseUp ()
	{
		target.SendMessage (message);
	}
}
