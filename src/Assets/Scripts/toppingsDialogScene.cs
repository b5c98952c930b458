/*
 * Builds and removes the thumbnail picker for the toppings scene. Update polls
 * GameManager.b_IsDialogClicked; when it is set, the flag is cleared and loadDialog creates a
 * background, a close cross and a 5 by 2 grid of thumbnails as children of this object, each with
 * a Dialogbtn. Releasing the mouse over a thumbnail reports its 1-based index to clickOnItem,
 * which forwards it to toppings.addSelectedItem; pressing the cross calls crossButtonClicked. Both
 * routes end in destroyChilds, which removes every child, reshows the scene buttons and plays a
 * sparkle sound and particle effect.
 */
using UnityEngine;
using System.Collections;
using System;

public class toppingsDialogScene : MonoBehaviour {	
	
	/* Data Set via Unity Editor controls */
	public tk2dSpriteCollectionData collection;  //Holds the SpriteCollection prefab which you make with tk2d
	/// <summary>
	/// Thumbnails draw at sortOrder, the cross at sortOrder-1 and the background at sortOrder-2, so
	/// thumbnails sit on top.
	/// </summary>
	public int sortOrder;  //Controls what depth the buttons are drawn at
	
	/* Runtime Vars */
	
	private tk2dSprite bgSprite;
	private tk2dSprite crossSprite;
	private string gameObjName;
	private GameObject dialogBgGO;
	private GameObject dialogCrossGO;
	private GameObject smile;
	
	private float startX = 0;
	private float startY = 0;
	
	private float horPad = 0;
	private float verPad = 0;
	
	private int rows = 0;
	private int cols = 0;
	
	/// <summary>
	/// Holds thumbnail sprites in creation order, so index i-1 is thumbnail i.
	/// </summary>
	private ArrayList ItemList;
	private int numberofElements = 0;
	private bool itemsFinished = false;
	
	private float xIncrement = 0;
	
	private GameObject mParentGm;
		
	public toppings mainScript;
	private GameObject buttonClickSoundObject;
	private GameObject BtnCandle;
	private GameObject BtnSideorder;
	private GameObject Btntooping;
	
	void Start() {
		GameManager.Instance.btns = GameObject.Find("buttons");
		mainScript = new toppings();		
	}
	
	
	/* Touch Event */
	private void clickOnItem(int num) {
		// Hats pass num+1 and masks pass num: the third hat thumbnail (nameOfParent 3) selects
		// "hat (4)", while the third mask selects "mask (3)".
		if(GameManager.Instance.s_DialogObjectName.Equals("hat")) {
			mainScript.addSelectedItem(num + 1);
			destroyChilds();
		}
		else if(GameManager.Instance.s_DialogObjectName.Equals("mask")) {
			mainScript.addSelectedItem(num);
			destroyChilds();
		}
	}
	
	private void crossButtonClicked() {
	  destroyChilds();
	}
	
	// Update is called once per frame
	void Update () {
		if(GameManager.Instance.b_IsDialogClicked == true) {
			// Cleared before building so the dialog is created once per request, not every frame.
			GameManager.Instance.b_IsDialogClicked = false;
			loadDialog();
		}
	}
	
	public void loadDialog() {
		
		//Create the Unity GameObject programatically
		dialogBgGO = new GameObject("bgDialog");
		dialogCrossGO = new GameObject("crossDialog");
		//Make it a child of this object to reduce clutter in inspectors hierarchical view
		dialogBgGO.transform.parent = this.gameObject.transform;
		dialogCrossGO.transform.parent = this.gameObject.transform;
		//Create the tk2dSprite component that handles the 2d Sprite drawing as well as everything else exposed in tk2dSprite class.
		bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
		crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();
		
		bgSprite.Collection = collection;
		crossSprite.Collection = collection;
		
		crossSprite.spriteId = 25;
		
		bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("dlg box"));
		crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("cross_03"));
		
		// The cross listens to the mouse-down event without a parameter; thumbnails use the
		// mouse-up event that carries their index.
		Dialogbtn btn = dialogCrossGO.AddComponent("Dialogbtn") as Dialogbtn;
		btn.TouchDown_Click_Event += new System.Action(this.crossButtonClicked);		

		bgSprite.scale = new Vector3(1.1f,1.1f,1.1f);
		
		//Sorting order - higher the number higher the priority.  Layer in tk2d is different.
		bgSprite.SortingOrder = sortOrder-2;
		crossSprite.SortingOrder = sortOrder-1;
		bgSprite.transform.position = new Vector3(0f, 0f);
		// Background is centred on the world origin, with the cross up and to the right of it.
		crossSprite.transform.position = new Vector3(1.5f, 2.385f);
		
		// Both layouts share start point, horizontal padding and grid size and differ only in name
		// prefix and vertical padding (0.5 against 0.4); any other name keeps the previous values.
		if(GameManager.Instance.s_DialogObjectName.Equals("hat")) {
			gameObjName = "thmb_hat (";
			startX = -1.13f;
			startY = 2.233227f;
			horPad = 1.1f;
			verPad = 0.5f;
			rows = 5;
			cols = 2;
		}
		else if(GameManager.Instance.s_DialogObjectName.Equals("mask")) {
			gameObjName = "thmb_mask (";
			startX = -1.13f;
			startY = 2.233227f;
			horPad = 1.1f;
			verPad = 0.4f;
			rows = 5;
			cols = 2;
		}
		
		
		ItemList = new ArrayList();
		
		// i runs from 1 to 10, so child, sprite name and nameOfParent are all 1-based, e.g.
		// "thmb_hat (3)".
		for(int i = 1;i<= (rows * cols);i++) {
			GameObject childgm = new GameObject(gameObjName+i+")");
			childgm.transform.parent = this.gameObject.transform;
			tk2dSprite pSprite = childgm.AddComponent<tk2dSprite>();
			
			Dialogbtn pBtn = childgm.AddComponent("Dialogbtn") as Dialogbtn;	
			
			pBtn.nameOfParent = i;
			pBtn.TouchDown_Click_Event_with_int_params += new System.Action<int>(clickOnItem);
			pSprite.Collection = collection;
			pSprite.spriteId = i;
			pSprite.SetSprite(pSprite.Collection.GetSpriteIdByName(gameObjName+i+")"));
			pSprite.SortingOrder = sortOrder;
			ItemList.Add(pSprite);
			numberofElements++;
			
		}
		
		// Every cell is spaced by the first thumbnail's bounds, so thumbnails are treated as equal
		// in size.
		float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		// Row-major fill: item j*cols+k goes to x = startX + k*(width+horPad); with width 1.0,
		// column 1 lands at -1.13 + 2.1 = 0.97.
		for(int j = 0;j<rows;j++) {
			xIncrement = startX;
			for(int k = 0;k<cols;k++) {
				if((j*cols)+k < numberofElements) {
					((tk2dSprite)ItemList[j*cols+k]).transform.position = new Vector3(xIncrement,startY);
					xIncrement += (width + horPad);
				}
				else {
					// Running past numberofElements stops both loops, leaving any remaining cells
					// empty.
					itemsFinished = true;
					break;
				}
			}
			
			if(itemsFinished) break;
			// Each row moves down by height+verPad; startY is reassigned by the layout branch on
			// the next loadDialog.
			startY -= (height + verPad);
		}
		
		this.gameObject.transform.Translate(new Vector3(0.0f,0.0f,0.0f));
	}
	
	public void destroyChilds() {
		//Remove all instances details.....
		
		int childrenCount = gameObject.transform.childCount;
		
		if(childrenCount !=0) {
			for(int i=0;i<childrenCount;i++) {
				// Unity destroys objects at the end of the frame, so childCount and GetChild(i)
				// stay valid throughout this loop.
				Destroy(gameObject.transform.GetChild(i).gameObject);
				
				if(ItemList!=null) {
					ItemList.Clear();
				}
			}	
		}		
		
		// Runs even when there were no children, so the buttons always reappear and the effect
		// always plays.
		EnableButtons();
	}
	
	private void EnableButtons() {
		GameManager.Instance.btns.SetActive(true);
		
		play();
	}
	
	private void DestroyMainObject() {
      	if(GameManager.Instance.vegetableList!=null) {
			for(int i=0;i<GameManager.Instance.vegetableList.Count;i++) {
				Destroy(GameManager.Instance.vegetableList[i]);
			}	
		}
	}
	private void play()
	{
		GameObject.Find ("sound_sparkles").audio.Play ();
		GameObject.Find("face").GetComponent<ParticleSystem>();
		// The face renderer is raised to sorting order 6 before its particles start.
		GameObject.Find("face").renderer.sortingOrder = 6;
		GameObject.Find("face").GetComponent<ParticleSystem>().Play();
	}
}
