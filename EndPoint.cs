/*
 * Runs a staggered three-two-one-go banner animation when the scene starts, then sets
 * AeroplaneUserControl.startGameNow about a second after the go banner finishes. Every frame it
 * also orders targets by distance to this object and shows the hero's place. iTween callbacks
 * named by string on this gameObject connect each banner's first move to its exit move.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EndPoint : MonoBehaviour {
	public List<Transform> targets = new List<Transform>();
	public Transform Hero;
	int temps;
	public GUIText rankTxt;
	public static int heroRank;
	GUITexture one,two,three,go;
	
	
	void Start(){
		rankTxt.fontSize = Screen.width/45 ;
		run123AnimNowFun();
	}
	
	/// <summary>
	/// Squared distances keep the same order as true distances and avoid a square root.
	/// </summary>
	void SortTargetsByDistance() {
        for (int i = 0; i < targets.Count - 1; i++) {
            float d1 = (targets[i].position - transform.position).sqrMagnitude;
            float d2 = (targets[i + 1].position - transform.position).sqrMagnitude;
 
            if (d2 < d1) {
                Transform swap = targets[i];
                targets[i] = targets[i + 1];
                targets[i + 1] = swap;
                // Resetting i to -1 makes the loop increment restart the scan at index 0, so the
                // loop ends only after a full pass finds every adjacent pair in order. For
                // example, distances 9 then 4 are swapped to 4, 9 and the scan starts over.
                i = -1;
            }
        }
		// IndexOf is zero-based, so the nearest target is rank 1; a Hero missing from the list
		// gives -1 and so rank 0.
		heroRank = targets.IndexOf(Hero.transform) + 1;
		rankTxt.text = string.Empty+heroRank;
    }
	
	public void  run123AnimNowFun () {
		one = GameObject.Find("one").guiTexture;
		guiControl.buttoncalculations(one.pixelInset.width, one.pixelInset.height, 1280, 480);
		one.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		
		two = GameObject.Find("two").guiTexture;
		guiControl.buttoncalculations(two.pixelInset.width, two.pixelInset.height, 1280, 480);
		two.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		
		three = GameObject.Find("three").guiTexture;
		guiControl.buttoncalculations(three.pixelInset.width, three.pixelInset.height, 1280, 480);
		three.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		
		go = GameObject.Find("go").guiTexture;
		guiControl.buttoncalculations(go.pixelInset.width, go.pixelInset.height, 1280, 480);
		go.pixelInset = new Rect(0, 0, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
		
		// The delays bring the banners in one second apart: three at 0s, two at 1s, one at 2s and
		// go at 3s. Each 0.1s move to x 0.4 triggers its ShakeComplete method, which slides that
		// banner to x 3. Only go's callback starts the counter.
		iTween.MoveTo( go.gameObject,iTween.Hash("x",0.4,"time",0.1,"delay",3,"easetype","easeOutCirc","onComplete","ShakeComplete1","onCompleteTarget", gameObject));
		iTween.MoveTo( one.gameObject,iTween.Hash("x",0.4,"time",0.1,"delay",2,"easetype","easeOutCirc","onComplete","ShakeComplete2","onCompleteTarget", gameObject));
		iTween.MoveTo( two.gameObject,iTween.Hash("x",0.4,"time",0.1,"delay",1,"easetype","easeOutCirc","onComplete","ShakeComplete3","onCompleteTarget", gameObject));
		iTween.MoveTo( three.gameObject,iTween.Hash("x",0.4,"time",0.1,"delay",0,"easetype","easeOutCirc","onComplete","ShakeComplete4","onCompleteTarget", gameObject));
	}
	
	void ShakeComplete1(){
		iTween.MoveTo( go.gameObject,iTween.Hash("x",3,"time",3.3,"delay",0.5,"easetype","easeOutQuint"));
		StartCoroutine(StartCounter());
	}
	
	void ShakeComplete2(){
		iTween.MoveTo( one.gameObject,iTween.Hash("x",3,"time",3.3,"delay",0.8,"easetype","easeOutQuint"));
	}
	void ShakeComplete3(){
		iTween.MoveTo( two.gameObject,iTween.Hash("x",3,"time",3.3,"delay",0.8,"easetype","easeOutQuint"));
	}
	void ShakeComplete4(){
		iTween.MoveTo( three.gameObject,iTween.Hash("x",3,"time",3.3,"delay",0.8,"easetype","easeOutQuint"));
	}
	
	IEnumerator StartCounter()
	{
		// Counting from Start, go finishes at about 3.1s, so the flag is set at about 4.1s plus
		// go's 0.5s exit delay is not awaited.
		yield return new WaitForSeconds(1);
		AeroplaneUserControl.startGameNow = true;
	}
	
	// Update is called once per frame
	void Update () {
		SortTargetsByDistance();
	}
}
