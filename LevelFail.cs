/*
 * Fails the level when this object's trigger meets a "WaterEffect" or "BlastEffect" collider. Each
 * hit spawns a particle object at this position and sets levelFailBool. Two seconds later, if that
 * flag is still set, the "LevelFailedPage" scene loads.
 */
using UnityEngine;
using System.Collections;

public class LevelFail : MonoBehaviour {
	public static bool forcrashadd;
	public GameObject partical_Obj;
	public GameObject partical_Exp;
    public static bool levelFailBool;

    void Start()
    {

        levelFailBool=false;

    }

	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="WaterEffect")
		{
            levelFailBool = true;
			StartCoroutine(wait());
			Instantiate(partical_Obj,transform.position,Quaternion.identity);
		}
		if(other.gameObject.tag == "BlastEffect")
		{
            // Only the first blast sets forcrashadd and starts the delayed load; later blasts
            // still spawn the explosion.
            if(!levelFailBool)
			{
				forcrashadd = true;
				levelFailBool=true;
				StartCoroutine(wait());
			}
			Instantiate(partical_Exp,transform.position,Quaternion.identity);
		}
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(2.0f);
        if (levelFailBool)
		Application.LoadLevel("LevelFailedPage");
	}
}
