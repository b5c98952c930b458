/*
 * Holds the game's shared state in one lazily created object reached through Instance: tool and
 * hint object references, drag positions for accessories, progress flags and the player's current
 * selections. Other scripts read and write these public fields directly instead of passing values,
 * so a value set in one scene is seen in the next. loadDefaultObj resets only a few of the fields,
 * and loadADObj binds the Android ad bridge.
 */
using UnityEngine; 
using System.Collections.Generic;

public class GameManager   
{
	/// <summary>
	/// Lives in a static field, so it outlives scene loads; once Instance has created it, it is
	/// never replaced.
	/// </summary>
	private static GameManager instance; 
 	
	public GameObject pointer_sword1;
	public GameObject pointer_sword2;
	public GameObject pointer_bullet1;
	public GameObject pointer_bullet2;
	public GameObject pointer_rope;
								  
	public GameObject pointer_bottle;
	public GameObject pointer_eye;	
	public GameObject pointer_blotch1;
	public GameObject pointer_blotch2;
	public GameObject pointer_burn1;
	public GameObject pointer_burn2;

	public GameObject pointer_cut1;
	public GameObject pointer_cut2;

	public bool isgril;

	/// <summary>
	/// position is written by every DragTool on each drag step. The four fields below keep the last
	/// value for the tie, hat, ring and glasses when each of them is released.
	/// </summary>
	public Vector3 position;
	public Vector3 position_glasses;
	public Vector3 position_tie;
	public Vector3 position_hat;
	public Vector3 position_ring;

	public GameObject pointer_cream;
	public GameObject pointer_feet;
	public GameObject pointer_tap;
	public GameObject pointer_cutter;
	public GameObject pointer_tweezer;

	public bool isfireTap;
	public bool isknife;
    public bool iscutter;
    public bool istweezer;

	public GameObject pointer_nail;
	public GameObject tap_bandage;

	public bool onceLaterPressed;
	public bool isToolMoveDone;
	public bool isDraged;
	public bool isdrag;
	public bool iseyebag;


	public GameObject lipstick_upper,blushon_brush,eyeshade_brush,lipstick;
	public AndroidJavaClass adTest;
	public  AndroidJavaObject _adTestObj;
	public  AndroidJavaObject obj;
	
	public	AndroidJavaObject admobADObj;

	public int i_Selecteddress;
	
	public int i_Selectednailcolor;
	public int i_Selectednail1;
	public int i_Selectednail2;
	public int i_Selectednail3;
	public int i_Selectednail4;
	public int i_Selectednail5;
	public int i_Selectednail6;
	public int i_Selectednail7;
	public int i_Selectednail8;
	public int i_Selectednail9;
	public int i_Selectednail10;

	public bool b_isFrameSelected;
	public bool b_isBackgroundSelected;

    public bool Renew;
	public bool IsShave;
	GameObject gameSound;

	/// <summary>
	/// Wraps the Java class by its name, calls its static instance method and then reads its static
	/// _instance field; both results are kept for later calls.
	/// </summary>
	public void loadADObj()
	{
		adTest = new AndroidJavaClass("com.plum.tacomaker.AdsClass");
		_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject>("_instance");				
		
  }
	/// <summary>
	/// Resets only these six fields to their start values; every other selection, flag and
	/// reference keeps what it held.
	/// </summary>
	public void loadDefaultObj()
	{	
		isToolMoveDone = false;
        isCotton = false;
        iseyebag = false;
        i_SelectedLevel = 1;
        i_Selectedbg = 1;
		f_MixingAlpha=0;
	}

	/// <summary>
	/// These initializers run once, when Instance first builds the object, not on each scene load.
	/// </summary>
	public int fb_share = 5;
	public bool sound = true;
	public bool rateusOnce =  true;
	public int i_SelectedLevel = 1;
	public int i_SelectedCharacter = 2;
	public int i_SceneNo=1;
	public int i_Selectedbracelet = 1;
	public int i_Selectedmask = 1;
	public int i_Selectedhat = 1;
	public int i_Selectedring = 1;
	public int i_Selectedstick = 1;
	public int i_Selectedwing = 1;
	public int i_Selectedtie = 1;
	public int i_Selectednail = 1;
	public bool b_isHairButtonClicked;
    public bool isdressupFirst;
    public bool isCotton;
	public int i_Selectedbg = 1;
    
	public bool b_isEyeshadeSelected;
	public bool b_isdressSelected;
	public bool b_isBagSelected;
	public bool b_isBlushonSelected;
	public bool b_isOtherstuffSelected;
	public bool b_isveilSelected;
	public bool b_isTextureSelected;
	public bool b_isBorderSelected;
	public bool b_istailSelected;
	public bool b_isshoeSelected;
	public bool b_iseyeshadeSelected;
	public bool isdialog_open;
	public float f_MixingAlpha;
	public ParticleSystem BubbleParticalsystem;
	public ParticleSystem DropwaterParticalSystem;	
	public string s_DialogObjectName = string.Empty;
	public bool Showercomplete;
	public bool Shavefoamcomplete;
	
	
	public bool towelcomplete = true;
	public float Toweltime = 1.0f;
	public int i_SelectedItem;
	public int i_ItemCounter;
	public GameObject pointer;
	public GameObject buttons;
	public GameObject tap1, tap2;
	public GameObject back, forward;
	public GameObject finalbtns;
	
	public GameObject btns;
	public GameObject cotton_arrow;
	public GameObject eyebag_arrow;
	public GameObject cucumber1,cucumber2;
	/// <summary>
	/// vegetableList starts null and must be assigned before use, while ItemsList starts as an
	/// empty list.
	/// </summary>
	public List <GameObject> vegetableList;
    public List <GameObject> ItemsList = new List<GameObject>();
	public bool hairbrush = true;
	public bool SelectionAdsFlag = false , FinalAdsFlag = false , final_scene_flag = false, selection_scene_flag  = false;
	
	
	public bool b_IsDialogClicked = false;
	
	/// <summary>
	/// Private so that Instance is the only way to get the object.
	/// </summary>
	private GameManager()  
	{
		
	}
	/// <summary>
	/// Creates the object on first access and returns that same object on every later access.
	/// </summary>
	public static GameManager Instance
	{
		get 
		{
			if (instance == null) 
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	
	
}
