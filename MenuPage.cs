/*
 * Runs a menu scene built from GUITexture elements: a title screen, a level-select strip, a plane
 * selection and purchase page, and settings and store panels. Each panel is slid or faded in and
 * out with iTween, toward or away from marker objects looked up by name. Start caches the scene
 * objects and applies saved level and plane unlocks from PlayerPrefs. It then picks the entry
 * screen and scales the GUI to the screen width. Update passes each primary click to
 * ButtonsFuntionality, which hit-tests every button in turn. Static fields carry the chosen level,
 * plane, money and unlock flags to and from other scenes.
 */
using UnityEngine;
using Prime31;
using System.Collections;
using System;
public class MenuPage : MonoBehaviour
{
	/// <summary>
	/// Upper bound for both strip counters in the checks clickCount &lt; totallevels-1 and
	/// lvlClickCount &lt; totallevels-1, so with 10 the limit is 9.
	/// </summary>
	int totallevels=10;
	/// <summary>
	/// World x step of the Levels strip per lvlClickCount step; with 1, a counter of -3 places the
	/// strip at x = -3.
	/// </summary>
	int increase=1;
	/// <summary>
	/// World x spacing between planes on the AirPlanes strip; clickCount 2 targets x = 20.
	/// </summary>
	int increasePlaneVal=10;
	/// <summary>
	/// Plane chosen by the last play press, 1 to 5, and reset to 1 each time Start runs.
	/// </summary>
	public static int planenumber=1;
    /// <summary>
    /// Level picked on the level strip; play buttons turn it into the Loading scene name, so 7
    /// becomes "level7".
    /// </summary>
    public static int currentLevel = 1;
	/// <summary>
	/// Copy of the saved total under GameEnums.totmoney, loaded in Start and rewritten after each
	/// purchase.
	/// </summary>
	public static int Money = 0;
	/// <summary>
	/// Price per plane, indexed by plane number minus one; plane 1 is free and plane 3 costs 65000.
	/// </summary>
	int[] PlaneCost= { 0, 45000,65000,100000,125000 };
	/// <summary>
	/// Per-plane unlock flags, index = plane number minus one. Being static, they keep their values
	/// across scene loads. The buy handlers for planes 3 to 5 check this array, while plane 2
	/// checks its saved string.
	/// </summary>
	public static bool[] UnlockAllPlanes ={ true, false, false, false, false };
	
	/// <summary>
	/// Inspector-assigned page roots. Start collects their child GUITextures, and the in and out
	/// animations move these objects.
	/// </summary>
	public GameObject mPageSetupObj;
	public GameObject settingsup;
	public GameObject settingsdown;
	public GameObject lvlselect;
	public GameObject Levels;
	public GameObject upgupage;
	public GameObject storeup;
	public GameObject storedown;
	
	GUITexture[] mPageSetup;
	GUITexture[] settingsguiup;
	GUITexture[] settingsguidown;
	GUITexture[] lvlselectiongui;
	GUITexture[] levelsgui;
	GUITexture[] upgupgui;
	GUITexture[] storeupgui;
	GUITexture[] storedowngui;
	/// <summary>
	/// Every GUITexture under this object that is active when Start runs; resolutionIndependent
	/// rescales exactly this set.
	/// </summary>
	GUITexture[] allscreens;
	
	/// <summary>
	/// Marker objects found by name in Start; their transform positions are the targets the in and
	/// out animations move panels toward.
	/// </summary>
	GameObject xPosLeft;
	GameObject xPosRight;
	GameObject yPosTop;
	GameObject yPosBottom;
	GameObject ugBtnPos;
	GameObject m3DPos;
	GameObject mTitlePos;
	GameObject mPlayBtnPos;
	GameObject mTPlanePos;
	GameObject levelMainPos;
	GameObject bottomBoxMainPos;
	GameObject setPageUpPos;
	GameObject setPageDownPos;
	GameObject stoPageUpPos;
	GameObject stoPageDownPos;
	
	GameObject downdownposs;
	GameObject downmainposs;
	GameObject upupposs;
	GameObject upmainposs;
	
	/// <summary>
	/// Counter kept between 1 and 5 by ugcountincre and ugcountdec; forupg is set back to true once
	/// either finishes.
	/// </summary>
	int flightugcount=1;
	bool forupg =true;
	/// <summary>
	/// Intermediate results of buttoncalculations, kept in fields so resolutionIndependent can read
	/// ydashval and zval afterwards.
	/// </summary>
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	
	/// <summary>
	/// Reset to 0 in Start.
	/// </summary>
	public static float lvlcoins=0;
	
	bool menuPageBool=false;
	bool storePageBool=false;
	bool settingPageBool=false;
	
	//upgrade flight
	int clickCount=0;
	/// <summary>
	/// Level strip offset: 0 at the first page, going down by one per next press to a minimum of
	/// -5.
	/// </summary>
	int lvlClickCount=0;
	
	public static int TimeScore;
	
	// Helpframe
	GameObject helpFrame;
	// Setting Frame
	GameObject settingFrame;
	GameObject settingTitle;
	
	/// <summary>
	/// Set by another scene; when true, Start opens straight at level select and clears the flag,
	/// so a later reload shows the title again.
	/// </summary>
	public static bool fromlvlcompage=false;
	
	bool onTimeclick = false;
	/// <summary>
	/// Click locks for plane and level navigation: set on a press and cleared one second later by a
	/// coroutine, so presses within that second are ignored.
	/// </summary>
	bool btnsModeEnable=false;
	bool lvlbtnsModeEnable=false;
	
	GameObject mTitle;
	GameObject mTitle3D;
	GameObject mTapToRacing;
	GameObject mTitlePlane;
	
	GameObject menuBg;
	GameObject selectLevelBg;
	GameObject slPrewBtn;
	GameObject slNextBtn;
	GameObject slDownBox;
	GameObject prevbtn;
	GameObject nextbtns;
	GameObject ugDownBox;
	GameObject ugBtns;
	GameObject ugHomeBtn;
	GameObject ugStoreBtn;
	GameObject ugtSettingBtn;
	GameObject allPlanes;
	/// <summary>
	/// Label showing Money; its font size is scaled to the screen width in Start.
	/// </summary>
	GUIText moneyTxt;
	
    /// <summary>
    /// Level buttons 1 to 12 and lock overlays 2 to 12. Lock N is hidden when the saved
    /// unlocked-level count is at least N.
    /// </summary>
    GameObject level1;
    GameObject level2;
    GameObject level3;
    GameObject level4;
    GameObject level5;
    GameObject level6;
    GameObject level7;
    GameObject level8;
    GameObject level9;
    GameObject level10;
    GameObject level11;
    GameObject level12;
    GameObject lock2;
    GameObject lock3;
    GameObject lock4;
    GameObject lock5;
    GameObject lock6;
    GameObject lock7;
    GameObject lock8;
    GameObject lock9;
    GameObject lock10;
    GameObject lock11;
    GameObject lock12;
	
	GameObject flightupg1;
	GameObject flightupg2;
	GameObject flightupg3;
	GameObject flightupg4;
	GameObject flightupg5;
	
	//Plane Unlock GameObject
	GameObject p2Cost;
	GameObject p3Cost;
	GameObject p4Cost;
	GameObject p5Cost;
	GameObject p2buyBtn;
	GameObject p3buyBtn;
	GameObject p4buyBtn;
	GameObject p5buyBtn;
	GameObject p2lock;
	GameObject p3lock;
	GameObject p4lock;
	GameObject p5lock;
	
	//Plane PlayBtn GameObject
	GameObject pPlayBtn1;
	GameObject pPlayBtn2;
	GameObject pPlayBtn3;
	GameObject pPlayBtn4;
	GameObject pPlayBtn5;
	
	/// <summary>
	/// Set true one second after upgradeInAnimation starts, or immediately when Start enters from
	/// the level-complete path.
	/// </summary>
	bool ugactive;
	public static int lvlscore=0;
	public static int totalscore=0;
	public static int coinsScore=0;
	public static int bonusScore=0;
	bool gshardone=false;
	
#region Ad system
    /// <summary>
    /// Only runs when gameConfigs.mee exists. It calls runActions for the menu page, hides the
    /// popup and bar at once, then hides them again 0.25 s later. When Start takes the title path,
    /// this is scheduled twice, 1.5 s out each time.
    /// </summary>
    void MenuAdShow()
    {
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.MENU_page);
            gameConfigs.mee.hidePoup();
            gameConfigs.mee.hideGplusBar();
            print("runActions in menu");
            Invoke("HidGAndP", 0.25f);
        }
    }

    /// <summary>
    /// Reached only through Invoke by name, so renaming it breaks the string references.
    /// </summary>
    void HidGAndP() {
        gameConfigs.mee.hidePoup();
        gameConfigs.mee.hideGplusBar();
    }
#endregion
    void Start()
	{
		// The statics survive scene reloads, so each menu load resets the level, plane and coin
		// values here.
		onTimeclick=false;
		forupg =true;
        flightugcount = 1;
        currentLevel = 1;
		lvlcoins=0;
		planenumber=1;
		// GetComponentsInChildren skips inactive objects, so only GUITextures active at this
		// moment are gathered.
		mPageSetup=mPageSetupObj.transform.GetComponentsInChildren<GUITexture>();
		storeupgui=storeup.GetComponentsInChildren<GUITexture>();
		storedowngui=storedown.GetComponentsInChildren<GUITexture>();
		upgupgui = upgupage.GetComponentsInChildren<GUITexture>();
		settingsguidown=settingsdown.GetComponentsInChildren<GUITexture>();
		settingsguiup = settingsup.GetComponentsInChildren<GUITexture>();
		lvlselectiongui = lvlselect.GetComponentsInChildren<GUITexture>();
		levelsgui = Levels.GetComponentsInChildren<GUITexture>();
		allscreens=this.transform.GetComponentsInChildren<GUITexture>();
		
		// GameObject.Find returns only active objects, so every named object below must be active
		// in the scene when Start runs.
		downdownposs=GameObject.Find("pagedowndownposs");
		downmainposs=GameObject.Find("pagedownmainposs");
		upupposs=GameObject.Find("pageupupposs");
		upmainposs=GameObject.Find("pageupmainposs");
		
		setPageUpPos=GameObject.Find("SettingPageUpPos");
		setPageDownPos=GameObject.Find("SettingPageDownPos");
		
		stoPageUpPos=GameObject.Find("StorePageUpPos");
		stoPageDownPos=GameObject.Find("StorePageDownPos");
		
		xPosLeft=GameObject.Find("XPositionLeft");
		xPosRight=GameObject.Find("XPositionRight");
		yPosTop=GameObject.Find("YPositionTop");
		yPosBottom=GameObject.Find("YPositionBottom");
		m3DPos=GameObject.Find("M3DPosition");
		mTitlePos=GameObject.Find("MTPosition");
		mPlayBtnPos=GameObject.Find("MPlayBtnPosition");
		mTPlanePos=GameObject.Find("MTPlanePosition");
		
		levelMainPos=GameObject.Find("LevelMainPos");
		bottomBoxMainPos=GameObject.Find("BottomBoxMainPos");
		
		helpFrame=GameObject.Find("HelpFrame");
		settingFrame=GameObject.Find("SettingFrame");
		settingTitle=GameObject.Find("SettingTitle");
		
		menuBg=GameObject.Find("MenuBg");
		mTitle=GameObject.Find("MenuTitle");
		mTitle3D=GameObject.Find("MenuTitle3D");
		mTapToRacing=GameObject.Find("TapToRace");
		mTitlePlane=GameObject.Find("TitlePlane");
		
		
		selectLevelBg=GameObject.Find("SelectLevelBg");
		slNextBtn=GameObject.Find("lvlNextBtn");
		slPrewBtn=GameObject.Find("lvlPrewBtn");
		// Replaces the Inspector value of Levels with the scene object named "Levels"; levelsgui
		// above was gathered from the earlier reference.
		Levels=GameObject.Find("Levels");
		slDownBox=GameObject.Find("DownBox");
		
		level1 = GameObject.Find("level1");
		level2 = GameObject.Find("level2");
		level3 = GameObject.Find("level3");
		level4 = GameObject.Find("level4");
		level5 = GameObject.Find("level5");
		level6 = GameObject.Find("level6");
		level7 = GameObject.Find("level7");
		level8 = GameObject.Find("level8");
		level9 = GameObject.Find("level9");
		level10 = GameObject.Find("level10");
		level11 = GameObject.Find("level11");
		level12 = GameObject.Find("level12");
		lock2= GameObject.Find("Lock2");
		lock3= GameObject.Find("Lock3");
		lock4= GameObject.Find("Lock4");
		lock5= GameObject.Find("Lock5");
		lock6= GameObject.Find("Lock6");
		lock7= GameObject.Find("Lock7");
		lock8= GameObject.Find("Lock8");
		lock9= GameObject.Find("Lock9");
		lock10= GameObject.Find("Lock10");
		lock11= GameObject.Find("Lock11");
		lock12= GameObject.Find("Lock12");
		
		allPlanes=GameObject.Find("AirPlanes");
		ugHomeBtn=GameObject.Find("UgHomeBtn");
		ugStoreBtn=GameObject.Find("UgStoreButton");
		ugtSettingBtn=GameObject.Find("UgSettingBtn");
		ugDownBox=GameObject.Find("UgDownBox");
		prevbtn=GameObject.Find("UgPreviewbtn");
		nextbtns=GameObject.Find("UgNextbtn");
		ugBtns=GameObject.Find("UgButtons");
		ugBtnPos=GameObject.Find("UgButtonsPos");
		
		//Plane Upgrade Texts
		p2Cost=GameObject.Find("Plane2Cost");
		p3Cost=GameObject.Find("Plane3Cost");
		p4Cost=GameObject.Find("Plane4Cost");
		p5Cost=GameObject.Find("Plane5Cost");
		p2buyBtn=GameObject.Find("PlaneBuyBtn2");
		p3buyBtn=GameObject.Find("PlaneBuyBtn3");
		p4buyBtn=GameObject.Find("PlaneBuyBtn4");
		p5buyBtn=GameObject.Find("PlaneBuyBtn5");
		p2lock=GameObject.Find("PlaneLock2");
		p3lock=GameObject.Find("PlaneLock3");
		p4lock=GameObject.Find("PlaneLock4");
		p5lock=GameObject.Find("PlaneLock5");
		pPlayBtn1=GameObject.Find("PlanePlayBtn1");
		pPlayBtn2=GameObject.Find("PlanePlayBtn2");
		pPlayBtn3=GameObject.Find("PlanePlayBtn3");
		pPlayBtn4=GameObject.Find("PlanePlayBtn4");
		pPlayBtn5=GameObject.Find("PlanePlayBtn5");
		// Hides every cost, buy and lock object for planes 2 to 5. It must come after the Finds
		// above, because deactivated objects can no longer be found by name.
		UgPlaneObjects();
		
		pPlayBtn1.SetActive(true);

		// Both strips start at their first entry, so their previous buttons are parked at x = -2,
		// out of view.
		iTween.MoveTo(slPrewBtn,iTween.Hash("x",-2f,"time",0.05f,"easetype","easeOutExpo"));
		iTween.MoveTo(prevbtn,iTween.Hash("x",-2f,"time",0.05f,"easetype","easeOutExpo"));
		iTween.FadeTo(helpFrame,iTween.Hash("alpha",0,"time",0.6,"delay",0.01,"easetype","easeOutExpo"));

		// Removes a lock for each level the save has reached. A stored 5 hides Lock2 through
		// Lock5; with no key, GetInt returns 0 and every lock stays.
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=2)
		{
			lock2.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=3)
		{
			lock3.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=4)
		{
			lock4.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=5)
		{
			lock5.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=6)
		{
			lock6.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=7)
		{
			lock7.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=8)
		{
			lock8.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=9)
		{
			lock9.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=10)
		{
			lock10.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=11)
		{
			lock11.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=12)
		{
			lock12.gameObject.SetActive(false);
		}
		
			
		// Entry screen choice: returning from a finished level opens level select; otherwise the
		// title animates in.
		if(fromlvlcompage)
		{
			fromlvlcompage=false;
			ugactive=true;
			selectLevelInAnimation();
		}
		else
		{
			menuInAnimation();
		}
		
		// Writes an explicit "false" for unowned planes so the == "false" checks in navigation and
		// the plane 2 purchase match on a fresh save.
		if(!PlayerPrefs.HasKey(GameEnums.PlaneNumber2))
			PlayerPrefs.SetString(GameEnums.PlaneNumber2,"false");
		if(!PlayerPrefs.HasKey(GameEnums.PlaneNumber3))
			PlayerPrefs.SetString(GameEnums.PlaneNumber3,"false");
		if(!PlayerPrefs.HasKey(GameEnums.PlaneNumber4))
			PlayerPrefs.SetString(GameEnums.PlaneNumber4,"false");
		if(!PlayerPrefs.HasKey(GameEnums.PlaneNumber5))
			PlayerPrefs.SetString(GameEnums.PlaneNumber5,"false");

		
		// The plane 1 flag is written by the plane 1 play button. The checks after it hide the
		// purchase widgets of planes already bought.
		if(PlayerPrefs.GetString(GameEnums.PlaneNumber1)=="true")
		{
			UnlockAllPlanes[0] = true;
		}
		if(PlayerPrefs.GetString(GameEnums.PlaneNumber2)=="true")
		{
			print("plane2 unlocking......");
			p2Cost.SetActive(false);
			p2lock.SetActive(false);
            p2buyBtn.SetActive(false);
		}
		if(PlayerPrefs.GetString(GameEnums.PlaneNumber3)=="true")
		{
			p3Cost.SetActive(false);
			p3lock.SetActive(false);
            p3buyBtn.SetActive(false);
		}
		if(PlayerPrefs.GetString(GameEnums.PlaneNumber4)=="true")
		{
			p4Cost.SetActive(false);
			p4lock.SetActive(false);
            p4buyBtn.SetActive(false);
		}
		if(PlayerPrefs.GetString(GameEnums.PlaneNumber5)=="true")
		{
			p5Cost.SetActive(false);
			p5lock.SetActive(false);
            p5buyBtn.SetActive(false);
		}
		
		// Reads the saved money total, which is 0 when no key exists.
		Money = PlayerPrefs.GetInt(GameEnums.totmoney);
		moneyTxt=GameObject.Find("TotalMoney").guiText;
		// Integer division scales the text: a 1280 px wide screen gives size 36.
		moneyTxt.fontSize=Screen.width/35;
		moneyTxt.text=Money.ToString();
		print("Total money : "+Money);
		
		// Runs last, after all panels are placed, and rescales only the GUITextures captured in
		// allscreens.
		resolutionIndependent();
        Invoke("MenuAdShow", 1.5f);
	}
	/// <summary>
	/// Hides the cost, buy and lock widgets of planes 2 to 5. Navigation calls it first, then
	/// re-shows the set belonging to the centred plane.
	/// </summary>
	void UgPlaneObjects(){
		
		print("disable all objects................");
		p2Cost.SetActive(false);
		p3Cost.SetActive(false);
		p4Cost.SetActive(false);
		p5Cost.SetActive(false);
		
		p2buyBtn.SetActive(false);
		p3buyBtn.SetActive(false);
		p4buyBtn.SetActive(false);
		p5buyBtn.SetActive(false);
		
		p2lock.SetActive(false);
		p3lock.SetActive(false);
		p4lock.SetActive(false);
		p5lock.SetActive(false);
	}
	
	void Update()
	{
		// One hit-test pass per frame in which the primary button goes down.
		if (Input.GetMouseButtonDown(0))
		{
			ButtonsFuntionality(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// Fades the background, title and plane image in and slides the 3D title and tap button to
	/// their markers, with delays from 0.1 to 1.2 s. It then schedules the menu ad call.
	/// </summary>
	void menuInAnimation()
	{
		iTween.FadeTo(menuBg.gameObject,iTween.Hash("alpha",0.5f,"time",0.4,"delay",0.1f,"easetype","easeInExpo"));
		iTween.FadeTo(mTitle.gameObject,iTween.Hash("alpha",0.5f,"time",0.7,"delay",0.1f,"easetype","easeInExpo"));
		iTween.MoveTo(mTitle3D.gameObject,iTween.Hash("y",m3DPos.transform.position.y,"time",1,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(mTapToRacing.gameObject,iTween.Hash("x",mPlayBtnPos.transform.position.x,"time",1,"delay",1.2,"easetype","easeOutExpo"));
		iTween.FadeTo(mTitlePlane.gameObject,iTween.Hash("alpha",0.5f,"time",0.1,"delay",1f,"easetype","easeInExpo"));
		
		Invoke("MenuAdShow", 1.5f);

	}

	/// <summary>
	/// Reverses menuInAnimation, sending the 3D title to yPosBottom and the tap button to xPosRight
	/// with shorter timings.
	/// </summary>
	void menuOutAnimation()
	{
		iTween.FadeTo(mTitle.gameObject,iTween.Hash("alpha",0f,"time",0.2,"delay",0.1f,"easetype","easeInExpo"));
		iTween.MoveTo(mTitle3D.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",0.3,"delay",0.3,"easetype","easeOutExpo"));
		iTween.MoveTo(mTapToRacing.gameObject,iTween.Hash("x",xPosRight.transform.position.x,"time",0.3,"delay",0.3,"easetype","easeOutExpo"));
		iTween.FadeTo(mTitlePlane.gameObject,iTween.Hash("alpha",0f,"time",0.1,"delay",0.1f,"easetype","easeInExpo"));
		iTween.FadeTo(menuBg.gameObject,iTween.Hash("alpha",0f,"time",0.2,"delay",0.1f,"easetype","easeInExpo"));
	}
	/// <summary>
	/// Brings the level page, the Levels strip and the bottom box to their marker heights after 0.5
	/// s. It hides the popup and bar now and schedules LevelComAd 1.2 s later.
	/// </summary>
	void selectLevelInAnimation()
	{
		iTween.FadeTo(selectLevelBg.gameObject,iTween.Hash("alpha",0.5f,"time",0.4,"delay",0.1f,"easetype","easeInExpo"));
		iTween.MoveTo(lvlselect.gameObject,iTween.Hash("y",levelMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(Levels.gameObject,iTween.Hash("y",levelMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		
			iTween.MoveTo(slDownBox.gameObject,iTween.Hash("y",bottomBoxMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		
		Invoke("LevelComAd", 1.2f);
		gameConfigs.mee.hideGplusBar();
		gameConfigs.mee.hidePoup();
	}

	/// <summary>
	/// Runs the level-complete page actions, hides the popup and bar, and hides them again after
	/// 0.25 s through HidGAndP.
	/// </summary>
	void LevelComAd()
	{
		print(" add in Level complete");
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		gameConfigs.mee.hidePoup();
		gameConfigs.mee.hideGplusBar();
		Invoke("HidGAndP", 0.25f);
	}
	/// <summary>
	/// Sends the level page to yPosTop, and the strip and bottom box to yPosBottom.
	/// </summary>
	void selectLevelOutAnimation()
	{
		iTween.FadeTo(selectLevelBg.gameObject,iTween.Hash("alpha",0f,"time",0.2,"delay",0.1f,"easetype","easeInExpo"));
		iTween.MoveTo(lvlselect.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",1,"delay",0.1,"easetype","easeOutExpo"));
		iTween.MoveTo(Levels.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",1,"delay",0.1,"easetype","easeOutExpo"));
			iTween.MoveTo(slDownBox.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",1,"delay",0.1,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// Starts the one-second ugactive timer and slides the plane page, bottom box, plane strip (to
	/// y = 0) and navigation buttons into place. Plane 1's play button is raised only when plane 1
	/// is centred, because navigation manages the other buttons.
	/// </summary>
	void upgradeInAnimation()
	{
		StartCoroutine("forupgactive");
		iTween.MoveTo(upgupage.gameObject,iTween.Hash("y",levelMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		iTween.MoveTo(ugDownBox.gameObject,iTween.Hash("y",bottomBoxMainPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.MoveTo(allPlanes.gameObject,iTween.Hash("y",0,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.MoveTo(ugBtns.gameObject,iTween.Hash("y",ugBtnPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			
			if(clickCount==0)
				iTween.MoveTo(pPlayBtn1.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",1,"easetype","easeOutExpo"));
	}	
	/// <summary>
	/// Moves the plane page and its parts away. The plane strip jumps to y = 5 and plane 1's play
	/// button drops to y = -1.
	/// </summary>
	void upgradeOutAnimation()
	{
		 iTween.MoveTo(upgupage.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",3,"delay",0.1,"easetype","easeOutExpo"));
		 iTween.MoveTo(ugDownBox.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",3,"delay",0.2,"easetype","easeOutExpo"));
		 iTween.MoveTo(allPlanes.gameObject,iTween.Hash("y",5,"time",0.1,"delay",0.2,"easetype","easeOutExpo"));
		 iTween.MoveTo(ugBtns.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",3,"delay",0.3,"easetype","easeOutExpo"));
		 iTween.MoveTo(pPlayBtn1.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// Slides the two settings halves to their markers after 0.5 s; settingOutAnimation sends them
	/// to the top and bottom positions.
	/// </summary>
	void settingInAnimation()
	{
		iTween.MoveTo(settingsup.gameObject,iTween.Hash("y",setPageUpPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.MoveTo(settingsdown.gameObject,iTween.Hash("y",setPageDownPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	}
	void settingOutAnimation()
	{
			iTween.MoveTo(settingsup.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.MoveTo(settingsdown.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	}
	/// <summary>
	/// Slides the two store halves to their markers after 0.5 s. It is also used as the fallback
	/// when a locked level or a purchase is refused.
	/// </summary>
	void storeInAnimation()
	{
			iTween.MoveTo(storeup.gameObject,iTween.Hash("y",stoPageUpPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.MoveTo(storedown.gameObject,iTween.Hash("y",stoPageDownPos.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	}
	void storeOutAnimation()
	{
			iTween.MoveTo(storeup.gameObject,iTween.Hash("y",yPosTop.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.MoveTo(storedown.gameObject,iTween.Hash("y",yPosBottom.transform.position.y,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	}

	
	/// <summary>
	/// No page flag gates these tests, and each runs on every click. Which handler fires depends on
	/// where the animations have placed each GUITexture; the buy handlers also require their button
	/// to be active.
	/// </summary>
	void ButtonsFuntionality(Vector2 position)
	{ 
		// Title tap: swaps the title screen for level select.
		if (mTapToRacing.guiTexture.GetScreenRect().Contains(position))
		{
			menuPageBool=true;
			menuOutAnimation();
			selectLevelInAnimation();
		}
		
		// Back and home buttons reload the MenuPage scene, which resets page state through Start;
		// fromlvlcompage is false then, so the title shows.
		if(GameObject.Find("LevelBackBtn").guiTexture.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("MenuPage");
		}
		
		if (ugStoreBtn.guiTexture.GetScreenRect().Contains(position)) {
			
			// Store and settings buttons on the plane page drop plane 1's play button, slide the
			// plane page out and bring the chosen panel in.
			iTween.MoveTo(pPlayBtn1.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
			upgradeOutAnimation();
			storeInAnimation();
		}
		if (ugHomeBtn.guiTexture.GetScreenRect().Contains(position)) {
			Application.LoadLevel("MenuPage");
		}
		if (ugtSettingBtn.guiTexture.GetScreenRect().Contains(position)) {
			
			iTween.MoveTo(pPlayBtn1.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
			upgradeOutAnimation();
			settingInAnimation();
		}
		
		if(GameObject.Find("SettingHomeBtn").guiTexture.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("MenuPage");
		}
		
		if(GameObject.Find("StoreHomeBtn").guiTexture.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("MenuPage");
		}
			// Plane 1 needs no unlock. It records its flag, names the level to load (currentLevel
			// 3 gives "level3") and switches to the Loading scene.
			if (pPlayBtn1.guiTexture.GetScreenRect().Contains(position)) {
				PlayerPrefs.SetString(GameEnums.PlaneNumber1,"true");
				Loading.levelName = "level"+MenuPage.currentLevel;
				Application.LoadLevel("Loading");
				planenumber=1;
			}
			
			// Planes 2 to 5 play only when their saved flag is "true"; the handler records the
			// plane number and its array flag before loading.
			if (pPlayBtn2.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber2)=="true") {
					planenumber=2;
					UnlockAllPlanes[1]=true;
					Loading.levelName = "level"+ MenuPage.currentLevel;
					Application.LoadLevel("Loading");
			}
			
			if (pPlayBtn3.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber3)=="true") {
					planenumber=3;
					UnlockAllPlanes[2]=true;
					Loading.levelName = "level"+MenuPage.currentLevel;
					Application.LoadLevel("Loading");
			}
			
			if (pPlayBtn4.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber4)=="true") {
					planenumber=4;
					UnlockAllPlanes[3]=true;
					Loading.levelName = "level"+MenuPage.currentLevel;
					Application.LoadLevel("Loading");
			}
			
			if (pPlayBtn5.guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(GameEnums.PlaneNumber5)=="true") {
					planenumber=5;
					UnlockAllPlanes[4]=true;
					Loading.levelName = "level"+MenuPage.currentLevel;
					Application.LoadLevel("Loading");
			}
		
		// Previous plane: takes the lock and moves clickCount down by one. A result of 3 means the
		// view just left plane 5, so the next button returns to x = 0.95.
		if(prevbtn.guiTexture.GetScreenRect().Contains(position) && 
			btnsModeEnable==false)
		{
			btnsModeEnable = true;
			StartCoroutine("NavigationBtnsEnable");
			clickCount--;
			print("Click count..... : "+clickCount);
			
			if(clickCount==3){
				iTween.MoveTo(nextbtns,iTween.Hash("x",0.95f,"time",0.05f,"easetype","easeOutExpo"));
			}
			
		// The strip moves unless it already sits at x = 0. From clickCount 2 (x = 20), a press
		// gives clickCount 1 and x = 20 - 10 = 10.
		if(allPlanes.transform.position.x!=0)
		{
			// Back at plane 1, the previous button is parked out of view again.
			if(clickCount == 0 )
			{
				iTween.MoveTo(prevbtn,iTween.Hash("x",-2f,"time",0.05f,"easetype","easeOutExpo"));
			}
			if(clickCount < -1)
			{
				iTween.MoveTo(allPlanes,iTween.Hash("x",clickCount*increasePlaneVal,"time",0.8,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.MoveTo(allPlanes,iTween.Hash("x",allPlanes.transform.position.x-increasePlaneVal,"time",0.8,"easetype","easeOutExpo"));
			}
		}
			
			// Shows the centred plane's play button or its lock, cost and buy set, and drops the
			// play button of the plane to its right, which was just left.
			if(clickCount==0){
				
			UgPlaneObjects();
				iTween.MoveTo(pPlayBtn2.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
				iTween.MoveTo(pPlayBtn1.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.2f,"easetype","easeOutExpo"));
			
			}
			else if(clickCount==1){
				
				if(PlayerPrefs.GetString(GameEnums.PlaneNumber2)=="false")
				{
					UgPlaneObjects();
					p2lock.SetActive(true);
					p2Cost.SetActive(true);
					p2buyBtn.SetActive(true);
					
					iTween.MoveTo(pPlayBtn3.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
				}
				else{
					UgPlaneObjects();
					iTween.MoveTo(pPlayBtn3.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
					iTween.MoveTo(pPlayBtn2.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
				}
			
				}
				else if(clickCount==2){
					if(PlayerPrefs.GetString(GameEnums.PlaneNumber3)=="false")
					{
						UgPlaneObjects();
						p3lock.SetActive(true);
						p3Cost.SetActive(true);
						p3buyBtn.SetActive(true);
						iTween.MoveTo(pPlayBtn4.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
					}
					else{
						UgPlaneObjects();
						iTween.MoveTo(pPlayBtn4.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
						iTween.MoveTo(pPlayBtn3.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
					}
				}
				else if(clickCount==3){
					if(PlayerPrefs.GetString(GameEnums.PlaneNumber4)=="false")
					{
						UgPlaneObjects();
						p4lock.SetActive(true);
						p4Cost.SetActive(true);
						p4buyBtn.SetActive(true);
						iTween.MoveTo(pPlayBtn5.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
					}
					else{
						UgPlaneObjects();
						iTween.MoveTo(pPlayBtn5.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
						iTween.MoveTo(pPlayBtn4.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
					}
				}
		}

		// Next plane: takes the lock and moves clickCount up by one. At 4, the next button moves
		// to x = 2, so plane 5 is the last stop.
		if(nextbtns.guiTexture.GetScreenRect().Contains(position) && 
			btnsModeEnable==false)
		{
			btnsModeEnable=true;
			StartCoroutine("NavigationBtnsEnable");
			clickCount++;
			print("clickCount...."+clickCount);
		
		if(clickCount < totallevels-1)
		{
			prevbtn.SetActive(true);
			iTween.MoveTo(prevbtn,iTween.Hash("x",0.055f,"time",0.05f,"easetype","easeOutExpo"));
			if(clickCount == 4)
			{
			iTween.MoveTo(nextbtns,iTween.Hash("x",2,"time",0.1,"easetype","easeOutExpo"));
			}
	
			// The target is clickCount times the spacing, so clickCount 3 gives x = 30; no move
			// happens when the strip is already at plane 5's x = 40.
			if(allPlanes.transform.position.x!=40)
			{
			iTween.MoveTo(allPlanes,iTween.Hash("x",clickCount*increasePlaneVal,"time",0.6,"easetype","easeOutExpo"));
			}
		}
			
			// Mirror of the previous-button branch: shows the newly centred plane's state and
			// drops the play button of the plane to its left.
			if (clickCount==1){
				
				if(PlayerPrefs.GetString(GameEnums.PlaneNumber2)=="false")
				{
					UgPlaneObjects();
					p2lock.SetActive(true);
					p2Cost.SetActive(true);
					p2buyBtn.SetActive(true);
			
					iTween.MoveTo(pPlayBtn1.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
				}
				else{
					UgPlaneObjects();
					iTween.MoveTo(pPlayBtn1.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
					
					iTween.MoveTo(pPlayBtn2.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.1,"easetype","easeOutExpo"));
				}
				
			}
			else if(clickCount==2){
				print("nextBtn plane 2.........");
				if(PlayerPrefs.GetString(GameEnums.PlaneNumber3)=="false")
				{
					UgPlaneObjects();
					p3lock.SetActive(true);
					p3Cost.SetActive(true);
					p3buyBtn.SetActive(true);
					
					iTween.MoveTo(pPlayBtn2.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
				}
				else{
					UgPlaneObjects();
					iTween.MoveTo(pPlayBtn2.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
					iTween.MoveTo(pPlayBtn3.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
				}
			
				}
				else if(clickCount==3){
				print("nextBtn plane 3.........");
				if(PlayerPrefs.GetString(GameEnums.PlaneNumber4)=="false")
				{
					UgPlaneObjects();
					p4lock.SetActive(true);
					p4Cost.SetActive(true);
					p4buyBtn.SetActive(true);
					iTween.MoveTo(pPlayBtn3.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
				}
				else{
					UgPlaneObjects();
					iTween.MoveTo(pPlayBtn3.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
					iTween.MoveTo(pPlayBtn4.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
				}
			
				}
				else if(clickCount==4){
				print("nextBtn plane 4.........");
				if(PlayerPrefs.GetString(GameEnums.PlaneNumber5)=="false")
				{
					UgPlaneObjects();
					p5lock.SetActive(true);
					p5Cost.SetActive(true);
					p5buyBtn.SetActive(true);
					iTween.MoveTo(pPlayBtn4.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
				}
				else{
					print("play btn..........");
					UgPlaneObjects();
					iTween.MoveTo(pPlayBtn4.gameObject,iTween.Hash("y",-1f,"time",0.01f,"delay",0.01f,"easetype","easeOutExpo"));
					iTween.MoveTo(pPlayBtn5.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.1f,"easetype","easeOutExpo"));
				}
			
				}
		}
		
	// Previous level page: lvlClickCount rises toward 0. A result of -4 means the strip just left
	// its last stop, so the next button returns to x = 0.9.
	if (slPrewBtn.guiTexture.GetScreenRect().Contains(position) && 
		lvlbtnsModeEnable==false)
	{
		lvlbtnsModeEnable = true;
			StartCoroutine("lvlNaviBtnsEnable");
		lvlClickCount++;
		if(lvlClickCount==-4)
		{
		iTween.MoveTo(slNextBtn,iTween.Hash("x",0.9f,"time",0.05f,"easetype","easeOutExpo"));
		}
	
	// No move happens when the strip is already at x = 0. Otherwise, for a counter below 1, the
	// strip goes to counter times step, so -2 gives x = -2; at 0, the previous button is parked.
	if(Levels.transform.position.x!=0)
	{

		if(lvlClickCount == 0)
        {
            iTween.MoveTo(slPrewBtn, iTween.Hash("x", -2f, "time", 0.05f, "easetype", "easeOutExpo"));
        }
		
		if(lvlClickCount < 1)
		{
			iTween.MoveTo(Levels,iTween.Hash("x",lvlClickCount*increase,"time",0.8,"easetype","easeOutExpo"));
		}
		else
		{
			iTween.MoveTo(Levels,iTween.Hash("x",Levels.transform.position.x+increase,"time",0.8,"easetype","easeOutExpo"));
		}
	}
		}
		


		// Next level page: the counter falls by one and the previous button is shown at x = 0.1.
		// At -5 the next button is parked, so the strip stops after five steps, for example -3
		// giving x = -3.
		if (slNextBtn.guiTexture.GetScreenRect().Contains(position) && 
			lvlbtnsModeEnable==false)
		{
			lvlbtnsModeEnable = true;
			StartCoroutine("lvlNaviBtnsEnable");
				lvlClickCount--;
			
			if(lvlClickCount < totallevels-1)
			{
				
				iTween.MoveTo(slPrewBtn,iTween.Hash("x",0.1f,"time",0.05f,"easetype","easeOutExpo"));
				if(lvlClickCount == -5)
				{
				iTween.MoveTo(slNextBtn,iTween.Hash("x",-2f,"time",0.05f,"easetype","easeOutExpo"));
				}
			
				if(Levels.transform.position.x!=-5)
				{
					iTween.MoveTo(Levels,iTween.Hash("x",lvlClickCount*increase,"time",0.6,"easetype","easeOutExpo"));
				}
			}
		}
		
// Level 1 is always open: it records the level and moves to the plane page.
if (level1.guiTexture.GetScreenRect().Contains(position))
{
	    currentLevel = 1;
		selectLevelOutAnimation();
		upgradeInAnimation();
}

// Levels 2 to 12 follow one rule. A saved unlocked count of at least N records level N and opens
// the plane page; otherwise level select slides out and the store slides in, leaving currentLevel
// unchanged.
if (level2.guiTexture.GetScreenRect().Contains(position))
{
	    if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=2)
		{
			currentLevel = 2;
			selectLevelOutAnimation();
		    upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level3.guiTexture.GetScreenRect().Contains(position))
{
		if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=3)
		{
		currentLevel = 3;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level4.guiTexture.GetScreenRect().Contains(position))
{
		if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=4)
		{
		currentLevel = 4;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level5.guiTexture.GetScreenRect().Contains(position))
{
	    if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=5)
		{
		currentLevel = 5;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level6.guiTexture.GetScreenRect().Contains(position))
{
	    if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=6)
		{
		currentLevel = 6;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level7.guiTexture.GetScreenRect().Contains(position))
{
		if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=7)
		{
		currentLevel = 7;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level8.guiTexture.GetScreenRect().Contains(position))
{
	    if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=8)
		{
		currentLevel = 8;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level9.guiTexture.GetScreenRect().Contains(position))
{
	    if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=9)
		{
		currentLevel = 9;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level10.guiTexture.GetScreenRect().Contains(position))
{
	    if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=10)
		{
		currentLevel = 10;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level11.guiTexture.GetScreenRect().Contains(position))
{
		if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=11)
		{
		currentLevel = 11;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}

if (level12.guiTexture.GetScreenRect().Contains(position))
{
	    if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)>=12)
		{
		currentLevel = 12;
		selectLevelOutAnimation();
		upgradeInAnimation();
		}
		else
		{
			selectLevelOutAnimation();
		    storeInAnimation();
		}
}
		
		// Buying plane 2 needs 45000 and its saved flag still "false". Money 50000 leaves 5000,
		// which is saved, read back and displayed. Any failed condition opens the store instead.
		if (p2buyBtn.guiTexture.GetScreenRect().Contains(position) && 
				p2buyBtn.activeInHierarchy==true)
		{
			if(Money>=PlaneCost[1] && PlayerPrefs.GetString(GameEnums.PlaneNumber2)=="false"){
				Money-=PlaneCost[1];
				UnlockAllPlanes[1]=true;
				PlayerPrefs.SetString(GameEnums.PlaneNumber2,"true");
				// The total is written and then read back, so Money matches the saved value.
				PlayerPrefs.SetInt(GameEnums.totmoney,Money);
				Money = PlayerPrefs.GetInt(GameEnums.totmoney);
				moneyTxt.text=Money.ToString();
				p2lock.SetActive(false);
				p2Cost.SetActive(false);
				p2buyBtn.SetActive(false);
				iTween.MoveTo(pPlayBtn2.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.2f,"easetype","easeOutExpo"));
			}else{
				print("UnlockAllPlanes : else ");
				upgradeOutAnimation();
				storeInAnimation();
			}
			
			}
			
			
			// Plane 3 purchase at 65000. Ownership is checked through UnlockAllPlanes, which after
			// a fresh launch is true only where a play press or purchase has set it.
			if (p3buyBtn.guiTexture.GetScreenRect().Contains(position) && 
				p3buyBtn.activeInHierarchy==true)
			{
				    print(" ::::::::: "+UnlockAllPlanes.Rank);
				if(UnlockAllPlanes[2]==false && Money>=PlaneCost[2])
				{
				Money-=PlaneCost[2];
				UnlockAllPlanes[2]=true;
				PlayerPrefs.SetString(GameEnums.PlaneNumber3,"true");
				PlayerPrefs.SetInt(GameEnums.totmoney,Money);
				Money = PlayerPrefs.GetInt(GameEnums.totmoney);
				moneyTxt.text=Money.ToString();
					p3lock.SetActive(false);
					p3Cost.SetActive(false);
					p3buyBtn.SetActive(false);
					iTween.MoveTo(pPlayBtn3.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.2f,"easetype","easeOutExpo"));
				}else
			{
				print("UnlockAllPlanes : else ");
				upgradeOutAnimation();
				storeInAnimation();
			}
			}
			
			// Plane 4 purchase at 100000, following the same steps as plane 3.
			if (p4buyBtn.guiTexture.GetScreenRect().Contains(position) && 
				p4buyBtn.activeInHierarchy==true)
			{
					print(" ::::::::: "+UnlockAllPlanes.Rank);
				if(UnlockAllPlanes[3]==false && Money>=PlaneCost[3])
				{
				Money-=PlaneCost[3];
				UnlockAllPlanes[3]=true;
				PlayerPrefs.SetString(GameEnums.PlaneNumber4,"true");
				PlayerPrefs.SetInt(GameEnums.totmoney,Money);
				Money = PlayerPrefs.GetInt(GameEnums.totmoney);
				moneyTxt.text=Money.ToString();
					p4lock.SetActive(false);
					p4Cost.SetActive(false);
					p4buyBtn.SetActive(false);
					iTween.MoveTo(pPlayBtn4.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.2f,"easetype","easeOutExpo"));
				}else
				{
					print("UnlockAllPlanes : else ");
					upgradeOutAnimation();
					storeInAnimation();
				}
			}
			
			// Plane 5 purchase at 125000, following the same steps as plane 3.
			if (p5buyBtn.guiTexture.GetScreenRect().Contains(position) && 
				p5buyBtn.activeInHierarchy==true)
			{
				if(UnlockAllPlanes[4]==false && Money>=PlaneCost[4])
				{
				Money-=PlaneCost[4];
				UnlockAllPlanes[4]=true;
				PlayerPrefs.SetString(GameEnums.PlaneNumber5,"true");
				PlayerPrefs.SetInt(GameEnums.totmoney,Money);
				Money = PlayerPrefs.GetInt(GameEnums.totmoney);
				moneyTxt.text=Money.ToString();
					p5lock.SetActive(false);
					p5Cost.SetActive(false);
					p5buyBtn.SetActive(false);
					iTween.MoveTo(pPlayBtn5.gameObject,iTween.Hash("y",0.5f,"time",0.01f,"delay",0.2f,"easetype","easeOutExpo"));
				}else
			{
					print("UnlockAllGuns : else ");
				upgradeOutAnimation();
				storeInAnimation();
				
			}
			}
		
		// The more-games buttons are looked up each click and tested only when found. They use
		// Input.mousePosition and a fresh GetMouseButtonDown, which match the passed position on
		// the frame Update calls this.
		if(GameObject.Find("MoreGames"))
		{
			if (GameObject.Find("MoreGames").guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown (0))
			{
			gameConfigs.moreGames();
			Debug.Log("Working");
			}
		}
		if(GameObject.Find("UgMoreGamesBtn"))
		{
			if (GameObject.Find("UgMoreGamesBtn").guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown (0))
			{
			gameConfigs.moreGames();
			Debug.Log("Working");
			}
		}
		if(GameObject.Find("StoreMRBtn"))
		{
			if (GameObject.Find("StoreMRBtn").guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown (0))
			{
			gameConfigs.moreGames();
			Debug.Log("Working");
			}
		}
	}
	
	/// <summary>
	/// Started by name through StartCoroutine, so renaming breaks the call. It reopens level
	/// navigation one second after a press.
	/// </summary>
	IEnumerator lvlNaviBtnsEnable()
	{
		yield return new WaitForSeconds(1);
		lvlbtnsModeEnable=false;
	}
	
	/// <summary>
	/// Reopens plane navigation one second after a press; it is also started by name.
	/// </summary>
	IEnumerator NavigationBtnsEnable()
	{
		yield return new WaitForSeconds(1);
		btnsModeEnable=false;
	}
	
	/// <summary>
	/// Sizes each element tagged anything other than "bg" in proportion to screen width, keeping
	/// its aspect ratio and centring it on its position. A "bg" element fills the whole screen.
	/// </summary>
	void resolutionIndependent()
	{
		foreach(GUITexture currentIGUI in allscreens)
		{
			if(currentIGUI.gameObject.tag!="bg")
			{
				// Trace for a 128 x 64 inset on an 800 px screen: xval = 2, xdashval = 128 * 480 /
				// 1280 = 48, ydashval = 480 / 48 = 10 and zval = 20. The new size is 800 / 10 = 80
				// by 800 / 20 = 40.
				buttoncalculations(currentIGUI.pixelInset.width,currentIGUI.pixelInset.height,1280,480);
				currentIGUI.pixelInset=new Rect(-(Screen.width/ydashval)/2,-(Screen.width/zval)/2,Screen.width/ydashval,
												  Screen.width/zval);
			}
			else
			{
				currentIGUI.pixelInset=new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
			}
		}
		
	}
	
	/// <summary>
	/// Sets ugactive one second after the plane page starts sliding in.
	/// </summary>
	IEnumerator forupgactive()
	{
		yield return new WaitForSeconds(1);
		ugactive=true;
	}
	
	/// <summary>
	/// After 1.2 s, raises flightugcount by one unless it is already 5, then sets forupg true
	/// again.
	/// </summary>
	IEnumerator ugcountincre()
	{ 
		yield return new WaitForSeconds(1.2f);
		if(flightugcount < 5)
		{
			flightugcount++;
		}
		forupg =  true;
	
	}
	
	/// <summary>
	/// After 1.2 s, lowers flightugcount by one unless it is already 1, then sets forupg true
	/// again.
	/// </summary>
	IEnumerator ugcountdec()
	{
		yield return new WaitForSeconds(1.2f);
		if(flightugcount > 1)
		{
			flightugcount--;
		}
		forupg =  true;
	}
	
	void xfun(float buttonwidth,float buttonheight)
	{
		// Aspect ratio of the element, width over height.
		xval=buttonwidth / buttonheight;
	}
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		// Width scaled from a 1280-wide reference to 480.
		xdashval = buttonwidth * minscreen / pageres;
	}
	void ydashfun(float minscreen,float xdashval)
	{
		// Divisor that turns the screen width into the new width; Screen.width / ydashval equals
		// Screen.width * buttonwidth / pageres.
		ydashval =  minscreen / xdashval;
	}
	void zfun()
	{
		// Divisor for the new height, which keeps the original aspect ratio.
		zval=xval*ydashval;
	}
	/// <summary>
	/// The order is required: each step reads the field the previous step wrote.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun( buttonwidth, buttonheight);
		xdashfun( buttonwidth, pageres, minscreen);
		ydashfun( minscreen, xdashval);
		zfun();
	}

}
