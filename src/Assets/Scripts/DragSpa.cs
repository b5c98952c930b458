/*
 * Lets the object be dragged freely and snaps it back on release to where it was first picked up.
 * While dragging it publishes the pointer position to GameManager.Instance.position, loops a scrub
 * sound for "buffer" and "brush", and raises the move event. On release it stops the sound or
 * particles tied to the object's name, then raises the up event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragSpa : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	GameObject teeth;
	GameObject teethdirt;
	GameObject toothbrush;
	
	public Vector3 setpositionup;	

	float positionx;
	float positiony;
	tk2dSprite towel;
	GameObject Btnclick;
	private bool positionSaved = false;
	
	bool oprationdone=true;
	bool isarrowBrush=true;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	void OnMouseDown()
	{   
		// GameObject.Find returns the first active object with that name, so this is true only
		// when that found object is this one.
		if(gameObject == GameObject.Find("fire_extinguisher"))
		{			
			if(GameManager.Instance.isfireTap == false)
			{
				GameManager.Instance.isfireTap = true;
			}
		}
		Debug.Log ("inside mouse down");
		offset =  gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y , screenPoint.z));
		
		// The home spot is saved only on the first press; later presses keep it. Any inspector
		// value in setpositionup is overwritten at that point.
		if(positionSaved == false){
			positionSaved = true;
			setpositionup = gameObject.transform.position;
			
		}
	}
	void OnMouseDrag() 
	{              
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		// The offset-adjusted point is published every drag frame, before the object moves.
		GameManager.Instance.position = curPosition;

		transform.position = curPosition;

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
		if (gameObject == GameObject.Find("buffer")||gameObject==GameObject.Find("brush"))
		{
			// Play only when the sound is idle, so the clip is not restarted on each drag frame.
			if(!GameObject.Find("sound_scrub").audio.isPlaying)
			{	
				GameObject.Find("sound_scrub").audio.Play();
			}
		}
	}
	void OnMouseUp()
	{
		// These first three checks are independent ifs; from "soap" on, the else-if chain stops at
		// the first name that matches.
		if(gameObject == GameObject.Find("fire_extinguisher")){
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Stop();
		}
		if(gameObject ==GameObject.Find("cutter")){
			GameObject.Find("sound_cut").audio.Stop();
		}
		if(gameObject ==GameObject.Find("brush")||gameObject==GameObject.Find("buffer"))
		{
			GameObject.Find("sound_scrub").audio.Stop();
		}
		if(gameObject ==GameObject.Find("soap"))
		{
			GameObject.Find("sound_soap").audio.Stop();
			GameObject.Find("bubbles").GetComponent<ParticleSystem>().Stop();
		}
		else if(gameObject ==GameObject.Find("blot1"))
		{
			GameObject.Find("sound_soap").audio.Stop();
		}
		else if(gameObject ==GameObject.Find("blot2"))
		{
			GameObject.Find("sound_soap").audio.Stop();
		}
		
		else if(gameObject ==GameObject.Find("cream_blot1"))
		{
			GameObject.Find("sound_soap").audio.Stop();
		}
		else if(gameObject ==GameObject.Find("cream_blot2"))
		{
			GameObject.Find("sound_soap").audio.Stop();
		}
		else if(gameObject ==GameObject.Find("shower"))
		{
			GameObject.Find("sound_shower").audio.Stop();
			GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		}
		else if(gameObject ==GameObject.Find("icecube1"))
		{
			GameObject.Find("sound_ice").audio.Stop();
		}
		else if(gameObject ==GameObject.Find("icecube2"))
		{
			GameObject.Find("sound_ice").audio.Stop();
		}
		else if(gameObject ==GameObject.Find("icecube"))
		{
			GameObject.Find("sound_ice").audio.Stop();
		}
		
		else if(gameObject ==GameObject.Find("towel"))
		{
			GameObject.Find("sound_towel").audio.Stop();
		}
		// The snap-back happens for every object after its effects are stopped, whatever its name.
		gameObject.transform.position = setpositionup;

		Screen.showCursor = true ;
		
		
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	}
