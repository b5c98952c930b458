/*
 * Lets an object with a collider follow the mouse or touch while it is held, keeping the grab
 * point under the pointer, and raises down, move and up events for listeners. Each drag step also
 * writes the new position to the shared GameManager. On release, the objects named tie, hats, ring
 * and glasses copy that last position into their own GameManager slot.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragTool : MonoBehaviour
{
 
	private Vector3 screenPoint;
	private Vector3 offset;
	private GameObject teeth,teethdirt;
	private GameObject toothbrush;
	private tk2dSprite towel;
	private GameObject Btnclick;


	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	bool oprationdone = true;

	private void OnMouseDown()
	{
		
		// The gap between the object and the press point is kept so the object does not jump to
		// the pointer. For example, an object at x 2 pressed at x 1.5 gets an offset of 0.5, and a
		// drag to x 3 puts it at 3.5.
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));

		Screen.showCursor=false;
		//Down handler
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
  
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		GameManager.Instance.position = curPosition;
		transform.position = curPosition;

		
		//Move handler
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		GameManager.Instance.isdrag = false;

		Screen.showCursor=true;

		if (ActionUpEvent != null)
		{
			ActionUpEvent();	
					}
		
		if (gameObject == GameObject.Find ("tie"))

		{
			GameManager.Instance.position_tie = GameManager.Instance.position;
		}

		if (gameObject == GameObject.Find ("hats"))

		{
			GameManager.Instance.position_hat = GameManager.Instance.position;
		}

		if (gameObject == GameObject.Find ("ring"))
		{
			GameManager.Instance.position_ring = GameManager.Instance.position;
		}
		 
		if(gameObject == GameObject.Find ("glasses"))
		{
			GameManager.Instance.position_glasses = GameManager.Instance.position;
		}
	}

	

}
