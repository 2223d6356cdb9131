using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene that streams levelName and opens it once it is fully available.
/// </summary>
public class Loading : MonoBehaviour {

    Rect wheelPosition;
    public static int getLevelName;
    Vector2 wheelCenter;
    GUITexture menuBg;
    float min;
    /// <summary>
    /// Must be set before this scene starts; Update streams and loads whatever name it holds.
    /// </summary>
    public static string levelName = string.Empty;
    Vector2 deltaPivot = Vector2.zero;
    float angle = 10.0f;

    // Use this for initialization
    void Start()
    {
        gameConfigs.mee.hidePoup();
        gameConfigs.mee.hideGplusBar();
        menuBg = GameObject.Find("MenuBg").guiTexture;
        menuBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        // Width and height both come from Screen.width, so the wheel stays square.
        wheelPosition = new Rect(Screen.width / 2.3f, Screen.width / 3.5f, (Screen.width / 7), (Screen.width / 7));
        // The y value is flipped because GUI rects grow downward while screen coordinates grow
        // upward.
        wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);

    }

    // Update is called once per frame
    void Update()
    {
        //rotate
        angle += 100 * Time.deltaTime;
        //loading Bar
        float progress = Application.GetStreamProgressForLevel(levelName);
        if (min <= progress)
        {
            min++;
        }
        // A progress of 1 means the level is fully streamed; wait a second, then open it. Update
        // stops there, so the wait starts once; the coroutine runs on.
        if (Application.GetStreamProgressForLevel(levelName) == 1)
        {
            StartCoroutine(wait());
            enabled = false;
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel(levelName);
    }
}
