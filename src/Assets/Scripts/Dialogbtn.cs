using System;
using UnityEngine;



public class Dialogbtn : MonoBehaviour {

    //Stores the tk2dSprite component for this GameObject so we can interact with it.
    private tk2dSprite sprite;
	
	public int nameOfParent;

    public Sprite texture1;
    public Sprite texture2;

    private GameObject obj;

    private MeshRenderer render;

    private iTween.EaseType easeType;
	private float speed = 10.0f;

    //Lets create an event we will listen for to know when we have been clicked from others scripts.
    public event Action<int> TouchDown_Click_Event_with_int_params;
	public event Action TouchDown_Click_Event;
	
	// Use this for initialization
	void Start () {		
		sprite = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Rect uses a top-down y while Input.mousePosition counts up from the bottom, so y is
		// flipped to match createRect.
		Vector2 pos = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			
		// Press fires the plain event and release fires the int event, and each needs the pointer
		// inside the rect at that moment.
		if(Input.GetMouseButtonDown(0)) {
			if(createRect().Contains(pos)) {
				if(TouchDown_Click_Event != null) {
				
				   TouchDown_Click_Event();
				
				}
			}
		} 
		else if(Input.GetMouseButtonUp(0)) {
			
			if(createRect().Contains(pos)) {
				if(TouchDown_Click_Event_with_int_params != null) {
				
				   TouchDown_Click_Event_with_int_params(nameOfParent);
				
				}
			}
		}
		
	}
	
	/// <summary>
	/// Box centred on the object's screen position, sized from the sprite bounds times 100, with
	/// its top edge using the same flipped y.
	/// </summary>
	private Rect createRect() {
		
		return new Rect(
				Camera.main.WorldToScreenPoint(transform.position).x - Utils.getX(sprite.GetBounds().size.x * 100)/2,
                Screen.height - Camera.main.WorldToScreenPoint(transform.position).y - Utils.getY(sprite.GetBounds().size.y * 100) / 2,
				Utils.getX(sprite.GetBounds().size.x * 100),
                Utils.getY(sprite.GetBounds().size.y * 100)
				);
		
	}
	
}
