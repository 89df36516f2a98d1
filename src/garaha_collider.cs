using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Counts dot touches and, at exactly 150, hides the chalk button, moves the chalk away and loads
/// scene 19.
/// </summary>
public class garaha_collider : MonoBehaviour
{ 
	public int count=0;
	 
	// Update is called once per frame
	void Update ()
	{
		   
	}
	
	/// <summary>
	/// As a coroutine OnTriggerEnter can wait; every hit starts its own run, but only the hit that
	/// makes count 150 goes on.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		if (transform.gameObject.transform.name == "chalk") {
			if(col.gameObject.transform.tag =="dotss")
			{
				count++;
				Debug.Log("count"+count);
				
				col.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			}
			// Checked only on a dot's touch and only for equality, so the count has to land
			// exactly on 150.
			if(count==150 && col.gameObject.transform.tag =="dotss"){
				torvatro.Config.play_sound("click_s" , 1);
				
				GameObject.Find ("chalk_btn").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("chalk_btn").GetComponent<tk2dButton> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("chalk_obj"), iTween.Hash ("x", 0f, "y", 2.73f, "islocal", true,
				                                                           "time", 1.5f, "easeType", iTween.EaseType.linear));
				GameObject.Find ("chalk_btn").GetComponent<SpriteRenderer>().enabled = false;
				// Matches the 1.5 s chalk tween so it finishes before the scene changes.
				yield return new WaitForSeconds(1.5f);
				LoadingScene.SceneNumber = 19;
				Application.LoadLevel ("LoadingScene");
			}
		}
	}
}
