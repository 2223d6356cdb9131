/*
 * Runs the in-game pause overlay. Start looks up the overlay's objects by name, resizes every
 * GUITexture under this object, and hides the overlay; on level 1 it also shows a help panel and
 * freezes time. Update passes each left click to ButtonsFuntionality, which tests the click
 * against each button's screen rectangle. The pause button shows the overlay, mutes audio, and
 * freezes time shortly afterwards. Close, Retry and Home restore time and the audio that pause
 * muted. Mute state is shared with other scripts through the static muteplayareya.mute1.
 */
using UnityEngine;
using System.Collections;

public class PausePages : MonoBehaviour {
    public GameObject pauseup;
    public GameObject pausedown;
    GUITexture[] pauseguiup;
    GUITexture[] pauseguidown;
    GUITexture[] allscreens; 
    GameObject downdownposs;
    GameObject downmainposs;  
    GameObject upupposs;
    GameObject ppageupupposs;

    GameObject pausePageBtn;
    GameObject closeBtn;
    GameObject levelhelp;
    GameObject closeHelp;
    /// <summary>
    /// True while the level-1 help panel is up; it blocks the pause button and lets CloseHelp
    /// respond.
    /// </summary>
    bool lvlhelp;

    /// <summary>
    /// Scratch results of buttoncalculations, read back by resolutionIndependent for the texture
    /// being sized.
    /// </summary>
    float xval;
    float xdashval;
    float ydashval;
    float zval;

    /// <summary>
    /// Set only when this script did the muting, so unpausing never unmutes audio the player had
    /// already muted.
    /// </summary>
    bool forpause;


    GameObject pPageBg;
    GameObject pSmallBg;
    GameObject pTitle;

    GameObject homeBtn;
    GameObject moreGamesBtn;
    GameObject retryBtn;
    GameObject soundBtn;

    GameObject pauseTitle;
    GameObject pHomeBtnPos;
    GameObject pMoreGamesBtnPos;
    GameObject pRetryBtnPos;
    GameObject pSoundBtnPos;
    GameObject pTitlePos;
    GameObject pCloseBtnPos;

    // Use this for initialization
    void Start() {
        upupposs = GameObject.Find("pageupupposs");
        ppageupupposs = GameObject.Find("Ppageupupposs");
        downdownposs = GameObject.Find("pagedowndownposs");
        downmainposs = GameObject.Find("pagedownmainposs");

        pausePageBtn = GameObject.Find("PausePageBtn");
        pauseTitle = GameObject.Find("PauseTitle");

        //poss
        pHomeBtnPos = GameObject.Find("PHomeBtnPos");
        pMoreGamesBtnPos = GameObject.Find("PMoreGamesBtnPos");
        pRetryBtnPos = GameObject.Find("PRetryBtnPos");
        pSoundBtnPos = GameObject.Find("PSoundBtnPos");
        pTitlePos = GameObject.Find("PTitlePos");
        pCloseBtnPos = GameObject.Find("PCloseBtnPos");

        pPageBg = GameObject.Find("PausePageBg");
        pSmallBg = GameObject.Find("PauseSmallBg");
        pTitle = GameObject.Find("PauseTitle");

        retryBtn = GameObject.Find("PRetryBtn");
        soundBtn = GameObject.Find("PSoundBtn");
        homeBtn = GameObject.Find("PHomeBtn");
        moreGamesBtn = GameObject.Find("MoreGames");

        //closebtn
        closeBtn = GameObject.Find("CloseBtn");

        pauseguidown = pausedown.transform.GetComponentsInChildren<GUITexture>();
        pauseguiup = pauseup.transform.GetComponentsInChildren<GUITexture>();
        // Every GUITexture under this object, which resolutionIndependent resizes; it must be
        // filled before that call.
        allscreens = this.transform.GetComponentsInChildren<GUITexture>();

        resolutionIndependent();

        if (MenuPage.currentLevel == 1) {
            levelhelp = GameObject.Find("Levelhelp");
            closeHelp = GameObject.Find("CloseHelp");

            lvlhelp = true;
            // Gameplay stays frozen until CloseHelp sets timeScale back to 1.
            Time.timeScale = 0f;
        }
        DisableIt();
    }
    /// <summary>
    /// Hides the overlay, fades the two backgrounds toward 0.2 and 0.5 alpha over 0.6 s, and places
    /// the buttons and title at fixed normalized screen positions.
    /// </summary>
    void AssignPos() {
        pPageBg.guiTexture.enabled = false;
        pSmallBg.guiTexture.enabled = false;
        homeBtn.guiTexture.enabled = false;
        closeBtn.guiTexture.enabled = false;
        retryBtn.guiTexture.enabled = false;
        moreGamesBtn.guiTexture.enabled = false;
        soundBtn.guiTexture.enabled = false;

        iTween.FadeTo(pPageBg, iTween.Hash("alpha", 0.2f, "time", 0.6, "delay", 0.01, "easetype", "easeOutExpo"));
        iTween.FadeTo(pSmallBg, iTween.Hash("alpha", 0.5f, "time", 0.6, "delay", 0.01, "easetype", "easeOutExpo"));
        
        homeBtn.transform.position = new Vector3(0.3f, 0.23f, 25f);
        closeBtn.transform.position = new Vector3(0.77f, 0.79f, 25f);
        moreGamesBtn.transform.position = new Vector3(0.35f, 0.45f, 25f);
        retryBtn.transform.position = new Vector3(0.65f, 0.42f, 25f);
        soundBtn.transform.position = new Vector3(0.7f, 0.23f, 25f);

        pauseTitle.transform.position = new Vector3(0.5f, 0.65f, 5f);

    }
    void DisableIt() {
        pPageBg.guiTexture.enabled = false;
        pSmallBg.guiTexture.enabled = false;
        homeBtn.guiTexture.enabled = false;
        closeBtn.guiTexture.enabled = false;
        retryBtn.guiTexture.enabled = false;
        moreGamesBtn.guiTexture.enabled = false;
        pauseTitle.guiTexture.enabled = false;
        soundBtn.guiTexture.enabled = false;
    }

    void EnableIT() {
        pPageBg.guiTexture.enabled = true;
        pSmallBg.guiTexture.enabled = true;
        homeBtn.guiTexture.enabled = true;
        closeBtn.guiTexture.enabled = true;
        retryBtn.guiTexture.enabled = true;
        moreGamesBtn.guiTexture.enabled = true;
        soundBtn.guiTexture.enabled = true;
        pauseTitle.guiTexture.enabled = true;
    }
    // Update is called once per frame
    void Update() {
        if (Input.GetMouseButtonDown(0)) {
            ButtonsFuntionality(Input.mousePosition);
        }
    }

    /// <summary>
    /// Each test is independent, so overlapping rectangles could fire several actions on one click;
    /// the enabled checks make hidden buttons ignore clicks.
    /// </summary>
    void ButtonsFuntionality(Vector2 position) {
        // Looks MoreGames up by name on each click and skips it when that object is absent.
        if (GameObject.Find("MoreGames")) {
            if (GameObject.Find("MoreGames").guiTexture.GetScreenRect().Contains(position) && (moreGamesBtn.guiTexture.enabled)) {
                gameConfigs.moreGames();
            }
        }
        if (pausePageBtn.guiTexture.GetScreenRect().Contains(position) && !lvlhelp && (pausePageBtn.guiTexture.enabled) ) {
            // When audio is already muted, forpause stays false, so closing the overlay leaves it
            // muted.
            if (!muteplayareya.mute1) {
                forpause = true;
                muteplayareya.mute1 = true;
                AudioListener.volume = 0f;
            }

            EnableIT();
            
            // Time stops 0.1 s later, unless Close comes first. WaitForSeconds runs on scaled time,
            // so the delay only elapses while timeScale is nonzero.
            StartCoroutine("forpauses");
        }
        // Clears the level's coins and score and routes through the Loading scene; for
        // currentLevel 3 the target becomes "level3". timeScale is reset so the reloaded level
        // does not start frozen.
        if (retryBtn.guiTexture.GetScreenRect().Contains(position) && (retryBtn.guiTexture.enabled)) {
            MenuPage.lvlcoins = 0f;
            MenuPage.lvlscore = 0;
            Loading.levelName = "level" + MenuPage.currentLevel;
            Application.LoadLevel("Loading");
            Time.timeScale = 1f;
            if (forpause) {
                forpause = false;
                muteplayareya.mute1 = false;
                AudioListener.volume = 1f;
            }
        }
        if (homeBtn.guiTexture.GetScreenRect().Contains(position) && (homeBtn.guiTexture.enabled)) {
            MenuPage.lvlcoins = 0f;
            MenuPage.lvlscore = 0;
            // Same reset as Retry, but the Loading scene goes to the menu.
            Loading.levelName = "MenuPage";
            Application.LoadLevel("Loading");
            Time.timeScale = 1f;
            if (forpause) {
                forpause = false;
                muteplayareya.mute1 = false;
                AudioListener.volume = 1f;
            }
        }
        if (closeBtn.guiTexture.GetScreenRect().Contains(position) && (closeBtn.guiTexture.enabled)) {

            DisableIt();
            // Cancels a pending forpauses; otherwise it could freeze time after the overlay has
            // closed.
            StopCoroutine("forpauses");

            if (forpause) {
                forpause = false;
                muteplayareya.mute1 = false;
                AudioListener.volume = 1f;
            }
            
            Time.timeScale = 1f;
        }

        if (MenuPage.currentLevel == 1) {
            // closeHelp is only looked up on level 1, so this guards against it being null.
            if (closeHelp) {
                if (closeHelp.guiTexture.GetScreenRect().Contains(position) && lvlhelp) {
                    lvlhelp = false;
                    // Slides the help panel up to the y of pageupupposs over 1.5 s while time
                    // resumes.
                    iTween.MoveTo(levelhelp.gameObject, iTween.Hash("y", upupposs.transform.position.y, "time", 1.5, "delay", 0.01, "easetype", "easeOutExpo"));
                    Time.timeScale = 1f;
                }
            }
        }


    }
    IEnumerator forpauses() {

        yield return new WaitForSeconds(0.1f);
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Textures tagged "bg" fill the whole screen. Every other texture keeps its aspect ratio and
    /// is scaled from a 1280 by 480 reference by screen width. Both get centred insets.
    /// </summary>
    void resolutionIndependent() {
        foreach (GUITexture obj in allscreens) {
            if (obj.gameObject.tag != "bg") {
                buttoncalculations(obj.pixelInset.width, obj.pixelInset.height, 1280, 480);
                // Example: a 200 by 100 texture gives xval 2, xdashval 200*480/1280 = 75, ydashval
                // 480/75 = 6.4 and zval 12.8. On a 1280-wide screen that is 1280/6.4 = 200 by
                // 1280/12.8 = 100, the texture's original size.
                obj.pixelInset = new Rect((-Screen.width / ydashval) / 2, (-Screen.width / zval) / 2, Screen.width / ydashval, Screen.width / zval);
            } else {
                obj.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            }
        }
    }
    void xfun(float buttonwidth, float buttonheight) {
        xval = buttonwidth / buttonheight;
    }
    void xdashfun(float buttonwidth, float pageres, float minscreen) {
        xdashval = (buttonwidth * minscreen) / pageres;
    }
    void ydashfun(float minscreen, float xdashval) {
        ydashval = (minscreen / xdashval);
    }
    void zfun() {
        zval = (xval * ydashval);
    }
    /// <summary>
    /// Order matters: each step reads the field written by the step before it, and zval needs both
    /// xval and ydashval.
    /// </summary>
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen) {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }
}
