/*
 * Clicking this object's collider toggles the global mute. mute1 flips, AudioListener.volume
 * becomes 0 or 1, and Update fades soundBtn to half or full alpha to show the state.
 */
using UnityEngine;

public class mute : MonoBehaviour {

    /// <summary>
    /// Static, so it is shared by every instance and kept across scene loads.
    /// </summary>
    public static bool mute1 = false;
    public GameObject soundBtn;

	// Use this for initialization
	void Start ()
    {
        print("setting page.......");
	}

    void OnMouseDown()
    {
        print("setting p..");
        if (!mute1)
        {
            print("mute true....");
            mute1 = true;
            AudioListener.volume = 0;
        }
        else
        {
            mute1 = false;
            print("mute false....");
            AudioListener.volume = 1;

        }
    }


	
	// Update is called once per frame
	void Update ()
    {
        // Each frame starts an iTween fade toward the alpha that matches the current state.
        if(mute1)
        {
            iTween.FadeTo(soundBtn.gameObject,iTween.Hash("alpha",0.5f,"time",0.5f,"delay",0.01,"easetype","easeInOutQuad"));
        }
        else
        {
            iTween.FadeTo(soundBtn.gameObject, iTween.Hash("alpha", 1f, "time", 0.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
        }
	}
}
