/*
 * Runs the toppings scene, where a hat and a mask are chosen. On start it records the scene number
 * and caches the "mask", "hat" and "buttons" objects, also storing the buttons in the shared
 * GameManager. btnhat and btnmask set GameManager flags naming which picker to open and hide the
 * buttons. toppingsDialogScene polls those flags, builds the picker and passes the chosen number
 * to addSelectedItem, which swaps the matching sprite by name.
 */
using UnityEngine;

public class toppings : MonoBehaviour {
	
	/* Variables */
	private GameObject MaskObject;
	private GameObject HatObject;
	
	private GameObject buttons;
	
	/* Sprite Variables */
	private tk2dSprite _SMask;		   
	private tk2dSprite _SHat;  
	
	/*Animation variables*/
	private GameObject Sparkle;
	private ParticleSystem SparkelParticalSystem;
	private bool actiondown=false;
	
	// Use this for initialization
	void Start () {
	GameManager.Instance.i_SceneNo=5;		
		MaskObject = GameObject.Find("mask");
		HatObject = GameObject.Find("hat");
		buttons = GameObject.Find("buttons");
		// Stored globally so toppingsDialogScene can hide and later reshow the same buttons.
		GameManager.Instance.btns = GameObject.Find("buttons");
		_SMask = MaskObject.GetComponent<tk2dSprite>();
		_SHat = HatObject.GetComponent<tk2dSprite>();
	
	}
	
	void Update() {
		
		// Only the Android back key, reported as Escape, is handled: it plays the press sound,
		// then loads character selection.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) {
			GameObject.Find("BtnPress").audio.Play ();
			Application.LoadLevel((int)Scenes.CharacterSelection);
		}
	}
	
	public void destroyChilds() {
		
		// A null list is skipped; the list itself is not cleared, so its entries remain as
		// destroyed references.
		if(GameManager.Instance.vegetableList!=null) {
			for(int i=0;i<GameManager.Instance.vegetableList.Count;i++) {
				Destroy(GameManager.Instance.vegetableList[i]);
			}	
		}
	}
	
	/// <summary>
	/// toppingsDialogScene.Update sees the flag next frame, clears it and builds the hat picker.
	/// </summary>
	private void btnhat() {
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "hat";
		Debug.Log("Shirt Selected");
		DisableButtons();
	}
	
	private void btnmask() {
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "mask";
		DisableButtons();
	}
	
	private void btnscope() {
		// Makes the scope fully opaque, then strips btn_scope of its button and tween and dims it
		// to 70% alpha.
		GameObject scope = GameObject.Find("scope");
		tk2dSprite scopeSprite = scope.transform.GetComponent<tk2dSprite>();
		scopeSprite.color = new Color(1f,1f,1f,1f);
			
				Destroy(GameObject.Find("btn_scope").transform.GetComponent<tk2dButton>());
				Destroy(GameObject.Find("btn_scope").transform.GetComponent<iTween>());
		  
				GameObject btnScope = GameObject.Find("btn_scope");
				tk2dSprite btnScopeSprite = btnScope.transform.GetComponent<tk2dSprite>();
				btnScopeSprite.color = new Color(1f,1f,1f,0.7f);
	}
	
	private void DisableButtons() {
		GameManager.Instance.btns.SetActive(false);
	}
	
	public void addSelectedItem(int pItemNumber) {
		Debug.Log("Item Selected");		
		// For example, "mask" with pItemNumber 3 shows sprite "mask (3)"; any other dialog name
		// changes nothing.
		if(GameManager.Instance.s_DialogObjectName.Equals("mask")) {
			Debug.Log("Inside the set sprite");
			GameManager.Instance.i_Selectedmask = pItemNumber;	
		
			// Looked up again rather than relying on Start, so this works on an instance whose
			// Start never ran, such as the one toppingsDialogScene creates.
			GameObject MaskObject = GameObject.Find("mask");	
			_SMask = MaskObject.GetComponent<tk2dSprite>();
				if(_SMask != null) {
					_SMask.SetSprite(_SMask.Collection.GetSpriteIdByName("mask (" + GameManager.Instance.i_Selectedmask +")"));
				}
		}		
		else if(GameManager.Instance.s_DialogObjectName.Equals("hat")) {
			GameManager.Instance.i_Selectedhat = pItemNumber;
			
			GameObject HatObject = GameObject.Find("hat");	
			_SHat = HatObject.GetComponent<tk2dSprite>();
				if(_SHat != null) {
					_SHat.SetSprite(_SHat.Collection.GetSpriteIdByName("hat (" + GameManager.Instance.i_Selectedhat +")"));
				}
		}	
	}
	
}
