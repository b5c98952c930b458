// Stand-in for 2D Toolkit's tk2dButton.
using UnityEngine;

// A tap on its object (mouse down then up on it) sends messageNameTU to targetObject.
public class tk2dButton : MonoBehaviour
{
	public Camera viewCamera;
	public GameObject targetObject;
	public string messageNameTU;
	bool down;

	void OnMouseDown()
	{
		down = true;
	}

	void OnMouseUp()
	{
		if (!down) return;
		down = false;
		if (targetObject != null && !string.IsNullOrEmpty(messageNameTU)) targetObject.SendMessage(messageNameTU);
	}
}
