/*
 * Builds and runs a dress-up screen. At start it creates six grids of tappable thumbnail sprites
 * under the panels dialog_ring, dialog_nailart, dialog_nailcolor, dialog_anklet, dialog_tatoo and
 * dialog_sandal. The opener methods ring, anklet, tatoo, sandal, nailart and nailcolor each play a
 * click, strip the panel buttons, write a key into GameManager.Instance.s_DialogObjectName and
 * slide their panel on screen. A thumbnail tap reaches clickOnItem and then addSelectedItem, which
 * reads that key to swap the worn sprite, play sparkles, slide the panel back and restore the
 * buttons. For nail colour the pick is stored, and nail1 to nail10 paint single nails with it.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One component drives the whole scene. Its state is split between these fields and the shared
/// GameManager.Instance, which carries the open-panel key, the selected item, the selected nail
/// colour and the btns object between calls.
/// </summary>
public class Dressup : MonoBehaviour {
	

	GameObject dialogBgGO;
    GameObject dialogCrossGO;
	/// <summary>
	/// This is the tk2d sprite collection that every thumbnail and lock overlay draws from. Each
	/// thumbnail's frame is looked up in it by name, such as "thmb_ring (3)" or "lock 1".
	/// </summary>
	public tk2dSpriteCollectionData collection;
    GameObject sparkles;
	string gameObjName;
	/// <summary>
	/// This sorting order is given to every thumbnail the grid builders create. The lock overlays
	/// use 60 instead, so they draw above the thumbnails.
	/// </summary>
	public int sortOrder;
	/// <summary>
	/// These are scratch layout values that each makeDialog method sets at its start and then
	/// consumes. startY is also decremented row by row while the grid is laid out. Because every
	/// builder writes them afresh, the builders can run in any order.
	/// </summary>
	float startX;
	float startY;
	float horPad;
	float verPad;
	
	tk2dSprite _Sbg;
	int rows;
	int cols;
	/// <summary>
	/// This holds the sprites of the grid built most recently. After Start it refers to the sandal
	/// thumbnails, because makeDialogsandal runs last.
	/// </summary>
	ArrayList ItemList;
	/// <summary>
	/// This counts every thumbnail created by any builder and is never reset. After the six
	/// builders it reaches 15+15+14+15+15+15 = 89.
	/// </summary>
	int numberofElements;
	tk2dSprite bgSprite;
	tk2dSprite crossSprite;
	/// <summary>
	/// This is set only when a grid index reaches numberofElements. It is never cleared, so once
	/// true it would end the row loop of every later builder after its first row.
	/// </summary>
	bool itemsFinished;
	float xIncrement;

    GameObject tatoo1Object;
    tk2dSprite _Statoo1;
    GameObject tatoo2Object;
    tk2dSprite _Statoo2;

    GameObject sandalObject;
	tk2dSprite _Ssandal;
	GameObject ringObject;
	tk2dSprite _Sring;
	GameObject ankletObject;
	tk2dSprite _Sanklet;
	
	GameObject nailart1Object;
	tk2dSprite _Snailart1;
	GameObject nailart2Object;
	tk2dSprite _Snailart2;
	GameObject nailart3Object;
	tk2dSprite _Snailart3;
	GameObject nailart4Object;
	tk2dSprite _Snailart4;
	
	GameObject nail1Object;
	tk2dSprite _Snail1;
	GameObject nail2Object;
	tk2dSprite _Snail2;
	GameObject nail3Object;
	tk2dSprite _Snail3;
	GameObject nail4Object;
	tk2dSprite _Snail4;
	GameObject nail5Object;
	tk2dSprite _Snail5;
	GameObject nail6Object;
	tk2dSprite _Snail6;
	GameObject nail7Object;
	tk2dSprite _Snail7;
	GameObject nail8Object;
	tk2dSprite _Snail8;
	GameObject nail9Object;
	tk2dSprite _Snail9;
	GameObject nail10Object;
	tk2dSprite _Snail10;
	
	/// <summary>
	/// This is the index of the current background sprite, cycled by Bg through 0 to 7.
	/// </summary>
	int bg;

	
	/// <summary>
	/// The order matters here. The ring and anklet sprites and the sparkle renderers are fetched
	/// before any panel is used. All six grids are built before the panels can be opened, and the
	/// white flash overlay starts fully transparent so White can fade it in later.
	/// </summary>
	private void Start () {
        GameObject.Find("sparkles_btn").GetComponent<ParticleSystem>();
        GameObject.Find("sparkles_btn").renderer.sortingOrder = 14;
        GameObject.Find("sparkles_btn1").GetComponent<ParticleSystem>();
        GameObject.Find("sparkles_btn1").renderer.sortingOrder = 14;
        GameObject.Find("sparkles_btn2").GetComponent<ParticleSystem>();
        GameObject.Find("sparkles_btn2").renderer.sortingOrder = 14;
        GameObject.Find("sparkles_btn3").GetComponent<ParticleSystem>();
        GameObject.Find("sparkles_btn3").renderer.sortingOrder = 14;
        GameObject.Find("sparkles_btn4").GetComponent<ParticleSystem>();
        GameObject.Find("sparkles_btn4").renderer.sortingOrder = 14;
        GameObject.Find("sparkles_btn5").GetComponent<ParticleSystem>();
        GameObject.Find("sparkles_btn5").renderer.sortingOrder = 14;
        // This caches the btns root in the shared GameManager. removeBtn and OndialogComplete
        // toggle it later without another scene search.
        GameManager.Instance.btns = GameObject.Find("btns");
        // Alpha 0 hides the full-screen white sprite until White flashes it during a capture.
        GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
	    	bg = 0;
		// gameObjName is assigned here but not read anywhere in this class.
		gameObjName = "sideorder_thmbs_ (";


		//dialog
		ringObject = GameObject.Find("ring");
		_Sring = ringObject.GetComponent<tk2dSprite>();

		ankletObject = GameObject.Find("anklet");
		_Sanklet = ankletObject.GetComponent<tk2dSprite>();

        // The pointer_tap hint gets a zoom effect through the shared Utils helper.
        Utils.ZoomInOutModifier(GameObject.Find("pointer_tap"), 0.5f, 1.1f, 1.1f, 1.1f);

        // The thumbnails are all parented to their panels, so later panel slides move the whole
        // grid with the panel.
        makeDialogRing();
		makeDialogNailArt();
		makeDialogNailcolor();
		makeDialogAnklet();
        makeDialogTatoo();
		makeDialogsandal();

        // Each toolbar button swings to z 10 and back forever, because of the pingPong loop type.
        iTween.RotateTo(GameObject.Find("btn_home"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_fb"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_restore"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_capture"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_bg"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
        AdsHandler.Instance.LogScreenGoogleAnalytic("Dressup Scene");
	}

	/// <summary>
	/// On Android only, the hardware back key (reported as Escape) loads scene index 3 straight
	/// away, whatever panel is open.
	/// </summary>
	void Update()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel(3);
			}
		}

	}

	/// <summary>
	/// This builds the ring picker as a 3×5 grid of 15 thumbnails named "thmb_ring (1)" to
	/// "thmb_ring (15)" under dialog_ring. The grid starts at world (-5, 2.7). The pattern is the
	/// same in every makeDialog method. First each GameObject gets a sprite and a Dialogbtn. Then
	/// the items are positioned in row-major order, with the column step and row step measured from
	/// the first item's bounds.
	/// </summary>
	void makeDialogRing()
	{
		startX = -5;
		startY = 2.7f;
		horPad = -0.3f;
		verPad = -0.3f;
		
		rows = 3;
		cols = 5;
		ItemList = new ArrayList();
		
		// The item numbers are 1-based, so they match the number suffix in the sprite names and
		// the number handed back to clickOnItem.
		for (int i=1; i<=(rows*cols); i++) {
			
			GameObject go = new GameObject("thmb_ring (" + i + ")");
			tk2dSprite _dialogSprite = go.AddComponent<tk2dSprite>();
			// Dialogbtn is added by its type name as a string, so the result has to be cast.
			Dialogbtn btn = (Dialogbtn)go.AddComponent("Dialogbtn");
			btn.nameOfParent = i;
			// The tap handler is attached only if GameManager.Instance.isdrag is false at build
			// time. Thumbnails built while it is true never call clickOnItem.
			if(!GameManager.Instance.isdrag)
			{
				btn.TouchDown_Click_Event_with_int_params += clickOnItem;
			}

			_dialogSprite.Collection = collection;
			_dialogSprite.spriteId = i;
			_dialogSprite.transform.parent = GameObject.Find("dialog_ring").transform;
			// The name lookup replaces the spriteId set on the line above. The sprite that is
			// finally shown is the one whose name carries i.
			_dialogSprite.SetSprite(_dialogSprite.Collection.GetSpriteIdByName("thmb_ring (" + i + ")"));
			_dialogSprite.SortingOrder = sortOrder;

			// Only the first thumbnail is scaled, to 0.4. Its bounds are then read just below as
			// the width and height used to space the whole grid.
			if (i == 1) {
				_dialogSprite.transform.localScale = new Vector3 (0.4f,0.4f,0.4f);
			}
			
			ItemList.Add(_dialogSprite);
			numberofElements ++;
			
		}
		// ItemList[0] is always present here, because the loop above adds rows*cols items, which
		// is at least one.
		float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		// This lays the grid out row-major, so the item index is j*cols + k. With cols 5, row 1,
		// column 2 is item index 7, which is thumbnail 8.
		for (int j=0; j<rows; j++) {
			
			xIncrement = startX;
			
			for (int k=0; k<cols; k++) {
				
				// Each builder adds all rows*cols items to numberofElements before this loop runs,
				// so every index in the grid is below the count and the else branch is not taken
				// for a full grid.
				if ((j*cols + k) < numberofElements) {
					
					((tk2dSprite)ItemList[j*cols + k]).transform.position = new Vector3(xIncrement, startY);
					
					// The negative horPad pulls the columns closer than one width apart. For a
					// measured width of 1.0, the columns land at x = -5, -4.3, -3.6, -2.9 and
					// -2.2.
					xIncrement = xIncrement + width + horPad ;
					
					
					
				} else {
					
					itemsFinished = true;
					
					break;
					
				}
				
			}
			
			if (itemsFinished) {
				
				break;
				
			}
			
			// Rows step downward. For a measured height of 1.0 and verPad -0.3, the rows sit at y
			// = 2.7, 2.0 and 1.3.
			startY = startY - height - verPad ; 
			
		}

		transform.Translate (new Vector3(0, 0, 0));
	}
		

    /// <summary>
    /// This builds the tattoo picker as a 3×5 grid under dialog_tatoo, starting at (2.9, -1.8).
    /// Every thumbnail here is first scaled to 1.2.
    /// </summary>
    void makeDialogTatoo()
    {
		startX = 2.9f;
		startY = -1.8f;
		horPad = -0.35f;
        verPad = -0.1f;

        rows = 3;
        cols = 5;
        ItemList = new ArrayList();

        for (int i = 1; i <= (rows * cols); i++)
        {

            GameObject go = new GameObject("thmb_tatoo (" + i + ")");
            tk2dSprite _dialogSprite = go.AddComponent<tk2dSprite>();
            Dialogbtn btn = (Dialogbtn)go.AddComponent("Dialogbtn");
			btn.nameOfParent = i;
			if(!GameManager.Instance.isdrag)
			{
				btn.TouchDown_Click_Event_with_int_params += clickOnItem;
			}

            _dialogSprite.Collection = collection;
            _dialogSprite.spriteId = i;
            _dialogSprite.transform.parent = GameObject.Find("dialog_tatoo").transform;
            _dialogSprite.SetSprite(_dialogSprite.Collection.GetSpriteIdByName("thmb_tatoo (" + i + ")"));
            _dialogSprite.SortingOrder = sortOrder;
            _dialogSprite.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            ItemList.Add(_dialogSprite);
			// This runs after the 1.2 scale above, so thumbnail 1 ends at 0.4 like the first item
			// of the other grids. The grid spacing is still measured from it.
			if (i == 1) {
				_dialogSprite.transform.localScale = new Vector3 (0.4f,0.4f,0.4f);
			}
            numberofElements++;
        }
        float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
        float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;


        for (int j = 0; j < rows; j++)
        {
            xIncrement = startX;

            for (int k = 0; k < cols; k++)
            {
                if ((j * cols + k) < numberofElements)
                {
                    ((tk2dSprite)ItemList[j * cols + k]).transform.position = new Vector3(xIncrement, startY);

                    xIncrement = xIncrement + width + horPad;

                }
                else
                {
                    itemsFinished = true;
                    break;
                }
            }

            if (itemsFinished)
            {
                break;
            }

            startY = startY - height - verPad;

        }

        transform.Translate(new Vector3(0, 0, 0));
    }
	
	/// <summary>
	/// This builds the sandal picker as a 3×5 grid under dialog_sandal, starting at (2.8, 0.5). It
	/// runs last in Start, so its sprites are what ItemList keeps afterwards.
	/// </summary>
	void makeDialogsandal()
	{
		startX = 2.8f;
		startY = 0.5f;
		horPad = -0.3f;
		verPad = -0.3f;
		
		rows = 3;	
		cols = 5;
		ItemList = new ArrayList();
		
		for (int i=1; i<=(rows*cols); i++) {
			
			GameObject go = new GameObject("thmb_sandal (" + i + ")");
			tk2dSprite _dialogSprite = go.AddComponent<tk2dSprite>();
			Dialogbtn btn = (Dialogbtn)go.AddComponent("Dialogbtn");
			btn.nameOfParent = i;
			if(!GameManager.Instance.isdrag)
			{
				btn.TouchDown_Click_Event_with_int_params += clickOnItem;
			}
			
			_dialogSprite.Collection = collection;
			_dialogSprite.spriteId = i;
			_dialogSprite.transform.parent = GameObject.Find("dialog_sandal").transform;
			_dialogSprite.SetSprite(_dialogSprite.Collection.GetSpriteIdByName("thmb_sandal (" + i + ")"));
			_dialogSprite.SortingOrder = sortOrder;
			
			if (i == 1) {
				_dialogSprite.transform.localScale = new Vector3 (0.4f,0.4f,0.4f);
			}
			
			ItemList.Add(_dialogSprite);
			numberofElements ++;
			
		}
		float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		for (int j=0; j<rows; j++) {
			
			xIncrement = startX;
			
			for (int k=0; k<cols; k++) {
				
				if ((j*cols + k) < numberofElements) {
					
					((tk2dSprite)ItemList[j*cols + k]).transform.position = new Vector3(xIncrement, startY);
					
					xIncrement = xIncrement + width + horPad;
					
				} else {
					
					itemsFinished = true;
					
					break;
					
				}
				
			}
			
			if (itemsFinished) {
				
				break;
				
			}
			
			startY = startY - height - verPad ; 
			
		}
		
		transform.Translate (new Vector3(0, 0, 0));
	}

	/// <summary>
	/// This builds the anklet picker as a 3×5 grid under dialog_anklet, starting at (2.8, 2.7).
	/// </summary>
	void makeDialogAnklet()
	{
		startX = 2.8f;
		startY = 2.7f;
		horPad = -0.3f;
		verPad = -0.3f;
		
		rows = 3;
		cols = 5;
		ItemList = new ArrayList();
		
		for (int i=1; i<=(rows*cols); i++) {
			
			GameObject go = new GameObject("thmb_anklet (" + i + ")");
			tk2dSprite _dialogSprite = go.AddComponent<tk2dSprite>();
			Dialogbtn btn = (Dialogbtn)go.AddComponent("Dialogbtn");
			btn.nameOfParent = i;
			if(!GameManager.Instance.isdrag)
			{
				btn.TouchDown_Click_Event_with_int_params += clickOnItem;
			}
			
			_dialogSprite.Collection = collection;
			_dialogSprite.spriteId = i;
			_dialogSprite.transform.parent = GameObject.Find("dialog_anklet").transform;
			_dialogSprite.SetSprite(_dialogSprite.Collection.GetSpriteIdByName("thmb_anklet (" + i + ")"));
			_dialogSprite.SortingOrder = sortOrder;

			if (i == 1) {
				_dialogSprite.transform.localScale = new Vector3 (0.4f,0.4f,0.4f);
			}
			
			ItemList.Add(_dialogSprite);
			numberofElements ++;

		}


		float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		for (int j=0; j<rows; j++) {
			
			xIncrement = startX;
			
			for (int k=0; k<cols; k++) {
				
				if ((j*cols + k) < numberofElements) {
					
					((tk2dSprite)ItemList[j*cols + k]).transform.position = new Vector3(xIncrement, startY);
					
					xIncrement = xIncrement + width + horPad;
				
				} else {
					
					itemsFinished = true;
					
					break;
					
				}
				
			}
			
			if (itemsFinished) {
				
				break;
				
			}
			
			startY = startY - height - verPad ; 
			
		}

		transform.Translate (new Vector3(0, 0, 0));
	}
	
	/// <summary>
	/// This builds the nail-colour picker under dialog_nailcolor as 7 rows of 2, which gives 14
	/// swatches starting at (-3, 0.8). It also puts a lock overlay on each swatch whose saved flag
	/// says it is locked.
	/// </summary>
	void makeDialogNailcolor()
	{
		startX = -3f;
		startY = 0.8f;
		horPad = -0.5f;
		verPad = -0.1f;
		
		rows = 7;	
		cols = 2;
		ItemList = new ArrayList();
		
		for (int i=1; i<=(rows*cols); i++) {
			
			GameObject go = new GameObject("thmb_nailcolor (" + i + ")");
			tk2dSprite _dialogSprite = go.AddComponent<tk2dSprite>();
			Dialogbtn btn = (Dialogbtn)go.AddComponent("Dialogbtn");
			btn.nameOfParent = i;
			if(!GameManager.Instance.isdrag)
			{
				btn.TouchDown_Click_Event_with_int_params += clickOnItem;
			}

			_dialogSprite.Collection = collection;
			_dialogSprite.spriteId = i;
			_dialogSprite.transform.parent = GameObject.Find("dialog_nailcolor").transform;
			_dialogSprite.SetSprite(_dialogSprite.Collection.GetSpriteIdByName("thmb_nailcolor (" + i + ")"));
			_dialogSprite.SortingOrder = sortOrder;

			// The default is true, so a swatch with no saved NAILCOLOR_i_LOCKED key is drawn with
			// a lock.
			if(PlayerPrefsX.GetBool("NAILCOLOR_"+i+"_LOCKED", true))
			{
				Debug.Log("inside lock");
				// The lock is a child of the swatch, so it moves with the swatch when the grid is
				// laid out and when the panel slides.
				GameObject childGO = new GameObject("lock");
				childGO.transform.parent = go.transform;
				tk2dSprite lockSprite = childGO.AddComponent<tk2dSprite>();
				lockSprite.Collection = collection;
				lockSprite.spriteId = 1;
				lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock 1"));
				// The swatch itself still sits at the world origin when this runs, so placing the
				// lock at the origin centres it on the swatch.
				lockSprite.transform.position = new Vector3(0f, 0f, 0f);
				lockSprite.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
				// A sorting order of 60 keeps the lock above the swatch, which uses sortOrder.
				lockSprite.SortingOrder = 60;
			}

			if (i == 1) {
				_dialogSprite.transform.localScale = new Vector3 (0.4f,0.4f,0.4f);
			}
			
			ItemList.Add(_dialogSprite);
			numberofElements ++;
			
		}
		float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		for (int j=0; j<rows; j++) {
			
			xIncrement = startX;
			
			for (int k=0; k<cols; k++) {
				
				if ((j*cols + k) < numberofElements) {
					
					((tk2dSprite)ItemList[j*cols + k]).transform.position = new Vector3(xIncrement, startY);
					
					xIncrement = xIncrement + width + horPad;
					
				} else {
					
					itemsFinished = true;
					
					break;
					
				}
				
			}
			
			if (itemsFinished) {
				
				break;
				
			}
			
			startY = startY - height - verPad ; 
			
		}
		
		transform.Translate (new Vector3(0, 0, 0));
	}
	
	/// <summary>
	/// This builds the nail-art picker as one row of 15 under dialog_nailart, starting at (-2.18,
	/// -4.5). With a single row, the whole strip runs left to right along x.
	/// </summary>
	void makeDialogNailArt()
	{
		startX = -2.18f;
		startY = -4.5f;
		horPad = -0.5f;
		verPad = -0.3f;
		
		rows = 1;	
		cols = 15;
		ItemList = new ArrayList();
		
		for (int i=1; i<=(rows*cols); i++) {
			
			GameObject go = new GameObject("thmb_nailart (" + i + ")");
			tk2dSprite _dialogSprite = go.AddComponent<tk2dSprite>();
			Dialogbtn btn = (Dialogbtn)go.AddComponent("Dialogbtn");
			btn.nameOfParent = i;
			if(!GameManager.Instance.isdrag)
			{
				btn.TouchDown_Click_Event_with_int_params += clickOnItem;
			}
			
			_dialogSprite.Collection = collection;
			_dialogSprite.spriteId = i;
			_dialogSprite.transform.parent = GameObject.Find("dialog_nailart").transform;
			_dialogSprite.SetSprite(_dialogSprite.Collection.GetSpriteIdByName("thmb_nailart (" + i + ")"));
			_dialogSprite.SortingOrder = sortOrder;

			if (i == 1) {
				_dialogSprite.transform.localScale = new Vector3 (0.4f,0.4f,0.4f);
			}
			
			ItemList.Add(_dialogSprite);
			numberofElements ++;
			
		}
		float width = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float height = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		for (int j=0; j<rows; j++) {
			
			xIncrement = startX;
			
			for (int k=0; k<cols; k++) {
				
				if ((j*cols + k) < numberofElements) {
					
					((tk2dSprite)ItemList[j*cols + k]).transform.position = new Vector3(xIncrement, startY);
					
					xIncrement = xIncrement + width + horPad;
					
				} else {
					
					itemsFinished = true;
					
					break;
					
				}
				
			}
			
			if (itemsFinished) {
				
				break;
				
			}
			
			startY = startY - height - verPad ; 
			
		}

		transform.Translate (new Vector3(0, 0, 0));
	}

	/// <summary>
	/// This applies the picked item for whichever panel is open, as named by s_DialogObjectName.
	/// For the ring, anklet, tattoo, sandal and nail-art panels, it slides the panel back, with
	/// OndialogComplete on this object re-enabling btns when the slide finishes. It then swaps the
	/// matching worn sprite, for example item 4 on the ring panel shows "ring (4)". Finally it
	/// plays sparkles and restores the panel buttons. The nail-colour path works differently.
	/// </summary>
	public void addSelectedItem (int pItemNumber) {

		// The keys here are the strings written by the opener methods. The anklet opener writes
		// "bracelet", the tattoo opener "mask", the sandal opener "stick" and the nail-art opener
		// "glasses".
		if (GameManager.Instance.s_DialogObjectName.Equals ("ring")) {
			// Each panel's closed x sits on the side its opener slides it in from. The ring panel
			// returns to x -3.6 from -0.8, and the anklet, tattoo and sandal panels return to 3.63
			// from 0.81.
			iTween.MoveTo(GameObject.Find("dialog_ring") , iTween.Hash ("x" , -3.6f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.5f, "oncomplete", "OndialogComplete", "oncompletetarget", transform.gameObject) );
			GameManager.Instance.i_SelectedItem = pItemNumber;

			GameObject spriteObject = GameObject.Find("ring");
			_Sring = spriteObject.GetComponent<tk2dSprite> ();
			
			// The sprite is swapped only if the ring object has a tk2dSprite.
			if (_Sring != null) {
				_Sring.SetSprite (_Sring.Collection.GetSpriteIdByName ("ring (" + GameManager.Instance.i_SelectedItem + ")"));
			}

			AddBtn();
			playringSparkles();
		}
		if (GameManager.Instance.s_DialogObjectName.Equals ("bracelet")) {
			iTween.MoveTo(GameObject.Find("dialog_anklet") , iTween.Hash ("x" , 3.63f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.5f, "oncomplete", "OndialogComplete", "oncompletetarget", transform.gameObject) );
			GameManager.Instance.i_SelectedItem = pItemNumber;

			GameObject spriteObject = GameObject.Find("anklet");
			_Sanklet = spriteObject.GetComponent<tk2dSprite> ();

			if (_Sanklet != null) {
				_Sanklet.SetSprite (_Sanklet.Collection.GetSpriteIdByName ("anklet (" + GameManager.Instance.i_SelectedItem + ")"));
			}


			AddBtn();
			playfootSparkles();
		}

		if (GameManager.Instance.s_DialogObjectName.Equals ("mask")) {
			iTween.MoveTo(GameObject.Find("dialog_tatoo") , iTween.Hash ("x" , 3.63f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.5f, "oncomplete", "OndialogComplete", "oncompletetarget", transform.gameObject) );
			GameManager.Instance.i_SelectedItem = pItemNumber;
            					
			// Both tattoo sprites get the same frame, "tatoo (n)".
			GameObject spriteObject = GameObject.Find("tatoo1");
			_Statoo1 = spriteObject.GetComponent<tk2dSprite> ();
			if (_Statoo1 != null) {
				_Statoo1.SetSprite (_Statoo1.Collection.GetSpriteIdByName ("tatoo (" + GameManager.Instance.i_SelectedItem + ")"));
			}
			spriteObject = GameObject.Find("tatoo2");
			_Statoo2 = spriteObject.GetComponent<tk2dSprite> ();
			if (_Statoo2 != null) {
				_Statoo2.SetSprite (_Statoo2.Collection.GetSpriteIdByName ("tatoo (" + GameManager.Instance.i_SelectedItem + ")"));
			}
            playfootSparkles();

			AddBtn();
		}

		// The "stick" key belongs to the sandal panel that sandal() opens.
		if (GameManager.Instance.s_DialogObjectName.Equals ("stick")) {
			iTween.MoveTo(GameObject.Find("dialog_sandal") , iTween.Hash ("x" , 3.63f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.5f, "oncomplete", "OndialogComplete", "oncompletetarget", transform.gameObject) );
			GameManager.Instance.i_SelectedItem = pItemNumber;

			GameObject spriteObject = GameObject.Find("sandal");
			_Ssandal = spriteObject.GetComponent<tk2dSprite> ();

			if (_Ssandal != null) {
				_Ssandal.SetSprite (_Ssandal.Collection.GetSpriteIdByName ("sandal (" + GameManager.Instance.i_SelectedItem + ")"));
			}
			playfootSparkles();

			AddBtn();
		}

		// The nail-art panel moves on y, back down to -4.28 from its open y of -3.41.
		if (GameManager.Instance.s_DialogObjectName.Equals ("glasses")) {
			iTween.MoveTo(GameObject.Find("dialog_nailart") , iTween.Hash ("y" , -4.28f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.5f, "oncomplete", "OndialogComplete", "oncompletetarget", transform.gameObject) );
			GameManager.Instance.i_SelectedItem = pItemNumber;

			// All four nail-art sprites are looked up and then set to the same "nailart (n)"
			// frame.
			GameObject spriteObject = GameObject.Find("nailart1");
			_Snailart1 = spriteObject.GetComponent<tk2dSprite> ();

			spriteObject = GameObject.Find("nailart2");
			_Snailart2 = spriteObject.GetComponent<tk2dSprite> ();

			spriteObject = GameObject.Find("nailart3");
			_Snailart3 = spriteObject.GetComponent<tk2dSprite> ();

			spriteObject = GameObject.Find("nailart4");
			_Snailart4 = spriteObject.GetComponent<tk2dSprite> ();
			
			if (_Snailart1 != null) {
				_Snailart1.SetSprite (_Snailart1.Collection.GetSpriteIdByName ("nailart (" + GameManager.Instance.i_SelectedItem + ")"));
			}

			if (_Snailart2 != null) {
				_Snailart2.SetSprite (_Snailart2.Collection.GetSpriteIdByName ("nailart (" + GameManager.Instance.i_SelectedItem + ")"));
			}
			if (_Snailart3 != null) {
				_Snailart3.SetSprite (_Snailart3.Collection.GetSpriteIdByName ("nailart (" + GameManager.Instance.i_SelectedItem + ")"));
			}

			if (_Snailart4 != null) {
				_Snailart4.SetSprite (_Snailart4.Collection.GetSpriteIdByName ("nailart (" + GameManager.Instance.i_SelectedItem + ")"));
			}
			playnailSparkles();

			AddBtn();
		}
		
		if (GameManager.Instance.s_DialogObjectName.Equals ("nailcolor")) {
			// The default is false here, so a swatch counts as locked only if its saved flag is
			// true. In that case the tap does nothing at all.
			if(PlayerPrefsX.GetBool("NAILCOLOR_"+pItemNumber+"_LOCKED", false))
			{
				return;
			}

			// The colour panel slides only part way, to x -2.63 from its open x of -1.85. The
			// zoomed nail view slides to x 0 so the nail methods can be tapped.
			iTween.MoveTo(GameObject.Find("dialog_nailcolor") , iTween.Hash ("x" , -2.62676f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.1f) );
			iTween.MoveTo(GameObject.Find("zoomed") , iTween.Hash ("x" , 0f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.5f) );
			GameManager.Instance.i_SelectedItem = pItemNumber;
			// The stored colour is what nail1 to nail10 apply later. This path does not call
			// AddBtn, so the panel buttons stay removed until nail_cross runs.
			GameManager.Instance.i_Selectednailcolor = pItemNumber;
		}
		
	}

	/// <summary>
	/// This is the tap handler subscribed by every thumbnail. It forwards the item number only when
	/// the open-panel key is one of the six known keys, so a tap with any other key does nothing.
	/// </summary>
	void clickOnItem(int num)
	{
		if (GameManager.Instance.s_DialogObjectName.Equals ("ring")) {
			addSelectedItem (num);
		}
		
		else if (GameManager.Instance.s_DialogObjectName.Equals ("glasses")) {
			addSelectedItem (num);
		}
		
		else if (GameManager.Instance.s_DialogObjectName.Equals ("nailcolor")) {
			addSelectedItem (num);
		}
		
		else if (GameManager.Instance.s_DialogObjectName.Equals ("bracelet")) {
			addSelectedItem (num);
		}
		
		else if (GameManager.Instance.s_DialogObjectName.Equals ("stick")) {
			addSelectedItem (num);
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals ("mask")) {
			addSelectedItem (num);
		}
	}
	
	/// <summary>
	/// This opens the ring panel. It plays the click, removes every panel's tk2dButton so no other
	/// panel opens meanwhile, resizes the panel's collider, records the "ring" key and slides the
	/// panel to x -0.8 over one second.
	/// </summary>
	void ring()
	{
		GameObject.Find("btnpress").audio.Play();
		removeBtn();

		// The collider is given fixed centre and size values each time the panel opens.
		GameObject.Find("dialog_ring").GetComponent<BoxCollider>().center = new Vector3(1.36f ,-0.53f ,-0.06f);
		GameObject.Find("dialog_ring").GetComponent<BoxCollider>().size = new Vector3(0.49f ,1.07f ,0.2f);

		GameManager.Instance.s_DialogObjectName = "ring";
		iTween.MoveTo(GameObject.Find("dialog_ring") , iTween.Hash ("x" , -0.8f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 1f) );
	}

	/// <summary>
	/// This opens the anklet panel under the key "bracelet" and slides it to x 0.81.
	/// </summary>
	void anklet()
	{
		GameObject.Find("btnpress").audio.Play();
		removeBtn();

		GameObject.Find("dialog_anklet").GetComponent<BoxCollider>().center = new Vector3(-1.42f ,-0.44f ,-0.06f);
		GameObject.Find("dialog_anklet").GetComponent<BoxCollider>().size = new Vector3(0.49f ,1.07f ,0.2f);

		GameManager.Instance.s_DialogObjectName = "bracelet";
		iTween.MoveTo(GameObject.Find("dialog_anklet") , iTween.Hash ("x" , 0.81f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 1f) );
	}

    /// <summary>
    /// This opens the tattoo panel under the key "mask" and slides it to x 0.81.
    /// </summary>
    void tatoo()
    {
        GameObject.Find("btnpress").audio.Play();
        removeBtn();

        GameObject.Find("dialog_tatoo").GetComponent<BoxCollider>().center = new Vector3(-1.42f, -0.44f, -0.06f);
        GameObject.Find("dialog_tatoo").GetComponent<BoxCollider>().size = new Vector3(0.49f, 1.07f, 0.2f);

        GameManager.Instance.s_DialogObjectName = "mask";
        iTween.MoveTo(GameObject.Find("dialog_tatoo"), iTween.Hash("x", 0.81f, "easeType", iTween.EaseType.easeOutExpo, "time", 1f));
    }
	
	/// <summary>
	/// This opens the sandal panel under the key "stick" and slides it to x 0.81.
	/// </summary>
	void sandal()
	{
		GameObject.Find("btnpress").audio.Play();
		removeBtn();

		GameObject.Find("dialog_sandal").GetComponent<BoxCollider>().center = new Vector3(-1.42f ,-0.44f ,-0.06f);
		GameObject.Find("dialog_sandal").GetComponent<BoxCollider>().size = new Vector3(0.49f ,1.07f ,0.2f);
		
		GameManager.Instance.s_DialogObjectName = "stick";
		iTween.MoveTo(GameObject.Find("dialog_sandal") , iTween.Hash ("x" , 0.81f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 1f) );
	}
	
	/// <summary>
	/// This opens the nail-art strip under the key "glasses". It slides up on y to -3.41 and uses a
	/// wide, short collider to match the single row.
	/// </summary>
	void nailart()
	{
		GameObject.Find("btnpress").audio.Play();
		removeBtn();
		
		GameObject.Find("dialog_nailart").GetComponent<BoxCollider>().center = new Vector3(-0.13f ,0.36f ,-0.06f);
		GameObject.Find("dialog_nailart").GetComponent<BoxCollider>().size = new Vector3(1.5f ,0.43f ,0.2f);
		
		GameManager.Instance.s_DialogObjectName = "glasses";
		iTween.MoveTo(GameObject.Find("dialog_nailart") , iTween.Hash ("y" , -3.41f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 1f) );
	}
	
	/// <summary>
	/// This opens the nail-colour column under the key "nailcolor" and slides it to x -1.85. It
	/// uses a narrow, tall collider to match the 2×7 grid.
	/// </summary>
	void nailcolor()
	{
		GameObject.Find("btnpress").audio.Play();
		removeBtn();
		
		GameObject.Find("dialog_nailcolor").GetComponent<BoxCollider>().center = new Vector3(0.4f ,0.08f ,-0.06f);
		GameObject.Find("dialog_nailcolor").GetComponent<BoxCollider>().size = new Vector3(0.33f ,1.57f ,0.2f);
		
		GameManager.Instance.s_DialogObjectName = "nailcolor";
		iTween.MoveTo(GameObject.Find("dialog_nailcolor") , iTween.Hash ("x" , -1.85f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 1f) );
	}
	
	/// <summary>
	/// This destroys every child of the "items" object, removes its Drag component and moves it to
	/// a fixed position. The child count is read once before the loop. Unity defers Destroy to the
	/// end of the frame, so GetChild(i) still finds each child while the loop runs.
	/// </summary>
	public void destroyChilds()
	{
		//Get count of GameObject childrens
		int children = GameObject.Find ("items").transform.childCount;
		if( children != 0 )
		{
			for (int i= 0 ; i < children; i++) {
                Debug.Log("deleting " + i + "object");
                Destroy(GameObject.Find("items").transform.GetChild(i).gameObject);
				// ItemList is cleared whenever there is at least one child. It is cleared inside
				// the loop, but the result is the same as clearing it once.
				if(ItemList != null){
					ItemList.Clear();
				}
			}
		}

		// The Drag component and the position reset happen even when "items" has no children.
		Destroy(GameObject.Find("items").GetComponent<Drag>());
		GameObject.Find("items").transform.position = new Vector2(-0.3068055f , -3.281992f);
	}
	
	/// <summary>
	/// This deactivates every child of "items" without destroying it, and clears ItemList if
	/// "items" has any child.
	/// </summary>
	public void hideChilds()
	{
		//Get count of GameObject childrens
		int children = GameObject.Find ("items").transform.childCount;
		if( children != 0 )
		{
			
			for (int i= 0 ; i < children; i++) {
				GameObject.Find ("items").transform.GetChild (i).gameObject.SetActive(false);
				if(ItemList != null){
					ItemList.Clear();
				}
			}
			
		}
	}
	
	/// <summary>
	/// This reactivates every child of "items" and also clears ItemList if "items" has any child.
	/// </summary>
	public void showChilds()
	{
		//Get count of GameObject childrens
		int children = GameObject.Find ("items").transform.childCount;
		if( children != 0 )
		{
			
			for (int i= 0 ; i < children; i++) {
				GameObject.Find ("items").transform.GetChild (i).gameObject.SetActive(true);
				if(ItemList != null){
					ItemList.Clear();
				}
			}
			
		}
	}
	
	/// <summary>
	/// This plays the "great" sound and the flower1 particle burst at sorting order 50. Nothing in
	/// this class calls it.
	/// </summary>
	void playParticle()
	{
		GameObject.Find("sound_great").audio.Play();
		var blue = GameObject.Find("flower1").GetComponent<ParticleSystem>();
		GameObject.Find("flower1").renderer.sortingOrder = 50;
		blue.Play();
	}

	/// <summary>
	/// This paints nail 1 with the stored colour, both in the zoomed view (zoomednail_1) and on the
	/// main figure (nail1). It then saves the colour index as i_Selectednail1. nail2 to nail10
	/// follow the same steps for their own numbers.
	/// </summary>
	void nail1()
	{
		GameObject.Find("sound_wow").audio.Play();

		GameObject spriteObject = GameObject.Find("zoomednail_1");
		_Snail1 = spriteObject.GetComponent<tk2dSprite> ();
		// Utils.setSpriteColor receives the colour index, which is the swatch number picked in
		// addSelectedItem, not a Color value.
		Utils.setSpriteColor(_Snail1 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail1");
		_Snail1 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail1 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail1 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail2()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_2");
		_Snail2 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail2 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail2");
		_Snail2 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail2 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail2 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail3()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_3");
		_Snail3 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail3 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail3");
		_Snail3 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail3 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail3 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail4()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_4");
		_Snail4 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail4 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail4");
		_Snail4 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail4 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail4 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail5()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_5");
		_Snail5 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail5 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail5");
		_Snail5 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail5 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail5 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail6()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_6");
		_Snail6 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail6 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail6");
		_Snail6 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail6 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail6 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail7()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_7");
		_Snail7 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail7 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail7");
		_Snail7 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail7 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail7 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail8()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_8");
		_Snail8 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail8 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail8");
		_Snail8 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail8 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail8 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail9()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_9");
		_Snail9 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail9 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail9");
		_Snail9 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail9 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail9 = GameManager.Instance.i_Selectednailcolor;
	}

	void nail10()
	{
		GameObject.Find("sound_wow").audio.Play();
		
		GameObject spriteObject = GameObject.Find("zoomednail_10");
		_Snail10 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail10 , GameManager.Instance.i_Selectednailcolor);

		spriteObject = GameObject.Find("nail10");
		_Snail10 = spriteObject.GetComponent<tk2dSprite> ();
		Utils.setSpriteColor(_Snail10 , GameManager.Instance.i_Selectednailcolor);

		GameManager.Instance.i_Selectednail10 = GameManager.Instance.i_Selectednailcolor;
	}
	
	/// <summary>
	/// This closes the zoomed nail view. It restores the panel buttons, slides "zoomed" off to x
	/// -5.21 with OndialogComplete re-enabling btns afterward, and plays the nail sparkles. This is
	/// how the nail-colour path ends.
	/// </summary>
	void nail_cross()
	{
		AddBtn();
		iTween.MoveTo(GameObject.Find("zoomed") , iTween.Hash ("x" , -5.21f ,"easeType", iTween.EaseType.easeOutExpo, "time" , 0.1f,"oncomplete", "OndialogComplete", "oncompletetarget", transform.gameObject) );
		playnailSparkles();
	}
	
	/// <summary>
	/// This hides btns and removes the tk2dButton from all six panels while one panel is open. It
	/// must run before an opener slides its panel in, and AddBtn must run afterward to make the
	/// panels tappable again.
	/// </summary>
	void removeBtn()
	{
		GameManager.Instance.btns.SetActive(false);
		Destroy (GameObject.Find ("dialog_nailart").GetComponent<tk2dButton>());
		Destroy (GameObject.Find ("dialog_nailcolor").GetComponent<tk2dButton>());
        Destroy(GameObject.Find("dialog_tatoo").GetComponent<tk2dButton>());
		Destroy (GameObject.Find ("dialog_sandal").GetComponent<tk2dButton>());
		Destroy (GameObject.Find ("dialog_ring").GetComponent<tk2dButton>());
		Destroy (GameObject.Find ("dialog_anklet").GetComponent<tk2dButton>());
	}
	
	/// <summary>
	/// This gives the six panels their buttons back. Each new tk2dButton gets the tk2dCamera
	/// camera, FinalSceneObject as its target, and a message name. The components are added first,
	/// so the GetComponent calls that follow find them.
	/// </summary>
	void AddBtn()
	{
		
		GameObject.Find ("dialog_nailart").AddComponent<tk2dButton>();
		GameObject.Find ("dialog_nailcolor").AddComponent<tk2dButton>();
        GameObject.Find("dialog_tatoo").AddComponent<tk2dButton>();
		GameObject.Find ("dialog_sandal").AddComponent<tk2dButton>();
		GameObject.Find ("dialog_ring").AddComponent<tk2dButton>();
		GameObject.Find ("dialog_anklet").AddComponent<tk2dButton>();
		
		GameObject.Find("dialog_nailart").GetComponent<tk2dButton>().viewCamera = GameObject.Find ("tk2dCamera").camera;
		GameObject.Find("dialog_nailcolor").GetComponent<tk2dButton>().viewCamera = GameObject.Find ("tk2dCamera").camera;
        GameObject.Find("dialog_tatoo").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("dialog_sandal").GetComponent<tk2dButton>().viewCamera = GameObject.Find ("tk2dCamera").camera;
		GameObject.Find("dialog_ring").GetComponent<tk2dButton>().viewCamera = GameObject.Find ("tk2dCamera").camera;
        GameObject.Find("dialog_anklet").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		
		GameObject.Find("dialog_nailart").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("dialog_nailcolor").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
        GameObject.Find("dialog_tatoo").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("dialog_sandal").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("dialog_ring").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
        GameObject.Find("dialog_anklet").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");

        // The message names match this class's opener methods (nailart, nailcolor, tatoo, sandal,
        // ring, anklet). A tap on a panel sends its opener's name to FinalSceneObject.
        GameObject.Find("dialog_nailart").GetComponent<tk2dButton>().messageNameTU = "nailart";
        GameObject.Find("dialog_nailcolor").GetComponent<tk2dButton>().messageNameTU = "nailcolor";
        GameObject.Find("dialog_tatoo").GetComponent<tk2dButton>().messageNameTU = "tatoo";
		GameObject.Find("dialog_sandal").GetComponent<tk2dButton>().messageNameTU = "sandal";
		GameObject.Find("dialog_ring").GetComponent<tk2dButton>().messageNameTU = "ring";
        GameObject.Find("dialog_anklet").GetComponent<tk2dButton>().messageNameTU = "anklet";
	}
	
	/// <summary>
	/// This plays the sparkle sound and both nail particle systems at sorting order 4.
	/// </summary>
	void playnailSparkles()
	{
		GameObject.Find("sound_sparkles").audio.Play();
		var sparkles = GameObject.Find("sparkles_nails1").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles_nails1").renderer.sortingOrder = 4;
		sparkles.Play();
		var sparkles1 = GameObject.Find("sparkles_nails2").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles_nails2").renderer.sortingOrder = 4;
		sparkles1.Play();
	}
	
	/// <summary>
	/// This plays the ring sparkles at sorting order 9.
	/// </summary>
	void playringSparkles()
	{
		GameObject.Find("sound_sparkles").audio.Play();
		var sparkles = GameObject.Find("sparkles_ring").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles_ring").renderer.sortingOrder = 9;
		sparkles.Play();
	}

	/// <summary>
	/// This plays the foot sparkles. It is used for the anklet, tattoo and sandal picks.
	/// </summary>
	void playfootSparkles()
	{
		GameObject.Find("sound_sparkles").audio.Play();
		var sparkles = GameObject.Find("sparkles_foot").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles_foot").renderer.sortingOrder = 4;
		sparkles.Play();
	}

	/// <summary>
	/// This plays the "nice job" sound and three spark bursts. They use sorting order 100 so they
	/// draw over the final frame.
	/// </summary>
	void playfinalSparkles()
	{
		GameObject.Find("sound_nicejob").audio.Play();
		var sparkles = GameObject.Find("sparks1").GetComponent<ParticleSystem>();
		GameObject.Find("sparks1").renderer.sortingOrder = 100;
		sparkles.Play();
		var sparkles1 = GameObject.Find("sparks2").GetComponent<ParticleSystem>();
		GameObject.Find("sparks2").renderer.sortingOrder = 100;
		sparkles1.Play();
		var sparkles2 = GameObject.Find("sparks3").GetComponent<ParticleSystem>();
		GameObject.Find("sparks3").renderer.sortingOrder = 100;
		sparkles2.Play();
	}

	/// <summary>
	/// This switches to the final view. It plays celebration sparkles, slides the frame in, and
	/// drops the dialogs and btns to y -8. OnfinalComplete runs once the dialogs finish moving.
	/// </summary>
	void next()
	{
		playfinalSparkles();
		GameObject.Find("btnpress").audio.Play();
		iTween.MoveTo (GameObject.Find ("frame"), iTween.Hash ("x", 0.01f, "speed", 8f, "time", 0.5f));
		// The fb_share label shows the saved fb_dialog count as text, with 0 when the key is
		// missing.
		GameObject.Find("fb_share").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("fb_dialog", 0);
		iTween.MoveTo (GameObject.Find ("dialogs"), iTween.Hash ("y", -8f, "time", 0.5f, "easeType", iTween.EaseType.linear,  "oncomplete", "OnfinalComplete", "oncompletetarget", transform.gameObject));
		iTween.MoveTo (GameObject.Find ("btns"), iTween.Hash ("y", -8f, "time", 0.5f, "easeType", iTween.EaseType.linear));
		// The share dialog is slid on screen only when the saved fb_dialog count is above 0.
		// Otherwise only fb_btns moves, to y -0.3.
		if (PlayerPrefs.GetInt("fb_dialog",0) > 0) {
			iTween.MoveTo (GameObject.Find ("fb_btns"), iTween.Hash ("y", -4, "speed", 5f));
			iTween.MoveTo (GameObject.Find ("fb_dialog"), iTween.Hash ("x", 0.02f, "speed", 5.5f, "time", 0.5f));
		} else {
			iTween.MoveTo (GameObject.Find ("fb_btns"), iTween.Hash ("y", -0.3, "speed", 5f));
		}
        AdsHandler.Instance.LogScreenGoogleAnalytic("Final Scene");
	}
	/// <summary>
	/// This dismisses the share dialog. It slides it off to x -8.94 and puts fb_btns at y -0.3.
	/// </summary>
	void cross()
	{
		GameObject.Find("btnpress").audio.Play();
		iTween.MoveTo (GameObject.Find ("fb_btns"), iTween.Hash ("y", -0.3, "speed", 5f));
		iTween.MoveTo (GameObject.Find ("fb_dialog"), iTween.Hash ("x", -8.94f, "speed", 5.5f, "time", 0.5f));
	}
	
	/// <summary>
	/// This cycles the background through "bg (0)" to "bg (7)". For example, 6 becomes 7 and 7
	/// wraps to 0. Since Start sets bg to 0, the first press shows "bg (1)".
	/// </summary>
	void Bg(){
		GameObject.Find("btnpress").audio.Play();
		if (bg < 7) {
			bg = bg + 1;
		} else {
			bg = 0;
		}

		GameObject spriteObject = GameObject.Find("bg");
		_Sbg = spriteObject.GetComponent<tk2dSprite> ();
		_Sbg.SetSprite (_Sbg.Collection.GetSpriteIdByName ("bg (" + bg + ")"));
	}
	
	/// <summary>
	/// This coroutine flashes the screen white for half a second with the camera sound. It then
	/// hides the flash again before asking FSCMainScript to capture, so the white overlay is
	/// transparent when the capture is taken.
	/// </summary>
	IEnumerator White(){
		GameObject.Find("camera").audio.Play();
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		FSCMainScript.Instance.CaptureButtonUp ();
	}

	/// <summary>
	/// This runs as the iTween completion callback after next() has slid the dialogs away. It then
	/// shows an ad through AdsController.
	/// </summary>
	private void OnfinalComplete()
	{
        AdsController.ShowChartboostManually();
	}

	/// <summary>
	/// This runs as the iTween completion callback after a panel closes. Reactivating btns here,
	/// not right away, keeps the toolbar hidden until the slide ends.
	/// </summary>
	private void OndialogComplete()
	{
		GameManager.Instance.btns.SetActive(true);
	}
	
	/// <summary>
	/// This plays the click and loads scene index 12.
	/// </summary>
	void restore(){
		GameObject.Find("btnpress").audio.Play();
        Application.LoadLevel(12);
	}
	
	/// <summary>
	/// This plays the click, destroys the in_game_sound object and loads scene index 1.
	/// </summary>
	void home(){
		GameObject.Find("btnpress").audio.Play();
        Destroy(GameObject.Find("in_game_sound"));
        Application.LoadLevel(1);
	}
}
