/*
 * Caches a Chartboost interstitial at the default location on start, then displays it whenever
 * showInterstitial is called.
 */
using UnityEngine;
using ChartboostSDK;

public class CBMessages : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Chartboost.cacheInterstitial(CBLocation.Default);
		Debug.Log("renlatia chartboost cacheInterstitials");
		
	}

	
	public void showInterstitial () {
		Chartboost.showInterstitial(CBLocation.Default);
		Debug.Log("renlatia chartboost showInterstitial");
	}
}
