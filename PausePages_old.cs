/*
 * Pause menu for a level, driven by left clicks: Update passes each click position to
 * ButtonsFuntionality, which hit-tests the pause, retry, home and close textures against their
 * screen rects. Opening mutes audio through mute.mute1 unless it is already muted, slides both
 * panels in and starts forpauses, which freezes time after a delay. Closing cancels that
 * coroutine, slides the panels out and undoes the mute and the freeze. The forpause flag ties
 * unmuting to muting this script did itself. Start must find the named scene objects and rescale
 * the GUITextures once, before any click is handled.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Variant that slides the top and bottom panels in with iTween instead of toggling textures.
/// </summary>
public class PausePages_old : MonoBehaviour
{
    public GameObject pauseup;
    public GameObject pausedown;
    GUITexture[] pauseguiup;
    GUITexture[] pauseguidown;
    GUITexture[] allscreens; 
    GameObject downdownposs;
    GameObject downmainposs;  
    GameObject upupposs;
    GameObject ppageupupposs;
    GameObject upmainposs;
    GameObject pausePageBtn;
    GameObject retryBtn;
    GameObject homeBtn;
    GameObject closeBtn;
    GameObject levelhelp;
	GameObject closeHelp;
    /// <summary>
    /// Besides blocking a second open, this also gates Retry, which responds only while the menu is
    /// open.
    /// </summary>
    bool menuOpen;

    float xval;
    float xdashval;
    float ydashval;
    float zval;

    bool forpause;
    // Use this for initialization
    void Start()
    {
        upupposs = GameObject.Find("pageupupposs");
        ppageupupposs = GameObject.Find("Ppageupupposs");
        upmainposs = GameObject.Find("pageupmainposs");
        downdownposs = GameObject.Find("pagedowndownposs");
        downmainposs = GameObject.Find("pagedownmainposs");
        pausePageBtn = GameObject.Find("PausePageBtn");
        retryBtn = GameObject.Find("RetryBtn");
        homeBtn = GameObject.Find("HomeBtn");
        closeBtn = GameObject.Find("CloseBtn");
        pauseguidown = pausedown.transform.GetComponentsInChildren<GUITexture>();
        pauseguiup = pauseup.transform.GetComponentsInChildren<GUITexture>();
        // GetComponentsInChildren includes this object's own GUITexture as well as those of its
        // descendants.
        allscreens = this.transform.GetComponentsInChildren<GUITexture>();
    

        // Runs once here; it reads the current insets, so a second call would scale sizes that are
        // already scaled.
        resolutionIndependent();
    }
    // Update is called once per frame
    void Update()
    {
		if (Input.GetMouseButtonDown (0)) {
			print ("button clicking");
			ButtonsFuntionality (Input.mousePosition);
		}    
    }
	 
    void ButtonsFuntionality(Vector2 position)
    {
        // menuOpen is set on open and cleared on close, which blocks reopening.
        if (pausePageBtn.guiTexture.GetScreenRect().Contains(position)&&!menuOpen)
        {
            menuOpen = true;
            if (!mute.mute1)
            {
                forpause = true;
                mute.mute1 = true;
                AudioListener.volume = 0f;
            }
            // Both halves move to their on-screen y positions over 1 s.
            iTween.MoveTo(pauseup.gameObject, iTween.Hash("y", upmainposs.transform.position.y, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
            iTween.MoveTo(pausedown.gameObject, iTween.Hash("y", downmainposs.transform.position.y, "time", 1, "delay", 0.01, "easetype", "easeOutExpo")); 
            // Started by name so that StopCoroutine("forpauses") on Close can cancel it; a Close
            // within the first second means time never freezes.
            StartCoroutine("forpauses");
        }
		if (retryBtn.guiTexture.GetScreenRect ().Contains (position) && menuOpen) {
			print ("retry button.......");
			if (forpause) {
				forpause = false;
				mute.mute1 = false;
				AudioListener.volume = 1f;
			}
            MenuPage.lvlcoins = 0f;
            // Loads the level scene directly, without the Loading scene.
            Application.LoadLevel("level"+MenuPage.currentLevel);
            // timeScale is global and survives scene loads, so it is reset here or the reloaded
            // level would start frozen.
            Time.timeScale = 1f;
		}
        if (homeBtn.guiTexture.GetScreenRect().Contains(position))
        {
            if (forpause)
            {
                forpause = false;
                mute.mute1 = false;
                AudioListener.volume = 1f;
            }
            MenuPage.lvlcoins = 0f;
            Loading.levelName = "MenuPage";
            Application.LoadLevel("Loading");
            Time.timeScale = 1f;
        } 
        // Slides the panels back to their hidden positions and restores time and sound.
        if (closeBtn.guiTexture.GetScreenRect().Contains(position))
        {
            menuOpen = false;
            // Cancelling first keeps a pending freeze from landing after this handler sets
            // timeScale back to 1.
            StopCoroutine("forpauses");
            iTween.MoveTo(pauseup.gameObject, iTween.Hash("y", ppageupupposs.transform.position.y, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
            iTween.MoveTo(pausedown.gameObject, iTween.Hash("y", downdownposs.transform.position.y, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
            if (forpause)
            {
                forpause = false;
                mute.mute1 = false;
                AudioListener.volume = 1f;
            }
            Time.timeScale = 1f;
        }   
    }
    IEnumerator forpauses() {

        // The 1 s wait matches the 1 s slide, so time freezes only after the panels arrive.
        yield return new WaitForSeconds(1f);
        // WaitForSeconds counts scaled time, so the delay only elapses while timeScale is nonzero.
        Time.timeScale = 0f;
    }

    void resolutionIndependent()
    {
        foreach (GUITexture obj in allscreens)
        {
            if (obj.gameObject.tag != "bg")
            {
                // Same scaling as PausePages: width = Screen.width*width/1280, height = width
                // divided by the original aspect.
                buttoncalculations(obj.pixelInset.width, obj.pixelInset.height, 1280, 480);
                // Example: a 256x64 inset gives xval 4, xdashval 96, ydashval 5 and zval 20; on a
                // 1024-wide screen it becomes 204.8x51.2, offset by half of each to centre it.
                obj.pixelInset = new Rect((-Screen.width / ydashval) / 2, (-Screen.width / zval) / 2, Screen.width / ydashval, Screen.width / zval);
            }
            else {
                // Screen.width / 2 is integer division, so an odd width such as 801 gives an
                // offset of -400.
                obj.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            }
        }
    }
    void xfun(float buttonwidth, float buttonheight) {
        xval = buttonwidth / buttonheight;
    }
    void xdashfun(float buttonwidth, float pageres, float minscreen) {
        // The width scaled by 480/1280, i.e. 0.375 of it.
        xdashval = (buttonwidth * minscreen) / pageres;
    }
    void ydashfun(float minscreen, float xdashval) {
        // Equals 1280 / width, so Screen.width / ydashval is Screen.width * width / 1280.
        ydashval = (minscreen / xdashval);
    }
    void zfun() {
        // Works out to 1280 / height, so the height scales by the same factor as the width.
        zval = (xval * ydashval);
    }
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        // Order matters: ydashfun reads xdashval, and zfun reads xval and ydashval.
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }
}
