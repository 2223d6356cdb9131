using UnityEngine;

/// <summary>
/// Sets up the full-screen background of the test loading scene.
/// </summary>
public class GameLoadingtest : MonoBehaviour {

    private GUITexture menuBg ;

	// Use this for initialization
	void Start () {
        menuBg = GameObject.Find("MenuBg").guiTexture;
        // Stretch the background to cover the whole screen at any resolution.
        menuBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
