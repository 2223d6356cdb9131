using UnityEngine;

public class muteplayareya : MonoBehaviour {

	/// <summary>
	/// Separate from mute.mute1; both write the same AudioListener.volume, which Start reads back so
	/// that a mute set on the settings page holds in play.
	/// </summary>
	public static bool mute1 = false;
	public Texture2D muteTex;
	public Texture2D unMuteTex;
	// Use this for initialization
	void Start ()
	{
		print("setting page.......");
		mute1 = AudioListener.volume == 0;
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
		// The icon is re-picked every frame, so it follows mute1 even when the flag changes
		// elsewhere.
		if(mute1)
		{
			gameObject.transform.guiTexture.texture = muteTex;
		}
		else
		{
			gameObject.transform.guiTexture.texture = unMuteTex;
		}
	}
}
