/*
 * Slides the object sideways with the pointer, keeping its y and only within a fixed x range. It
 * sets GameManager drag flags and raises down, move and up events around the drag. screenPoint is
 * only read, so both conversions use its default z of 0.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	GameObject teeth;
	GameObject teethdirt;
	GameObject toothbrush;
	bool oprationdone=true;

	tk2dSprite towel;
	GameObject Btnclick;

	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	void OnMouseDown()
	{        
		offset= gameObject.transform.position- Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y , screenPoint.z));
		Screen.showCursor= false;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	void OnMouseDrag() 
	{
		GameManager.Instance.isdrag=true;
		GameManager.Instance.isDraged=true;
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// The move is skipped rather than clamped when x leaves [-12.18736, -0.7123593]: a drag
		// that reaches x -13 leaves the object at its last in-range spot. Assigning a Vector2 also
		// sets z to 0.
		if (curPosition.x>=-12.18736 && curPosition.x<=-0.7123593)

		{
			transform.position = new Vector2(curPosition.x ,transform.position.y);
		}
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
		
	}
	void OnMouseUp()
	{
		GameManager.Instance.isdrag=false;
		Screen .showCursor = true ;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	}
