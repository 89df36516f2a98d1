/*
 * Runs the chalk-marking screen. Start tints garaha with kapra_color, slides chalk_obj to the
 * local origin over 2 s, and then enables chalk_btn. chalk_come and chalk_stop switch the chalk's
 * Animator, sound and particles on and off, dimming or restoring the button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class garaha_dots_scene : MonoBehaviour
{
	public int count=0;
	// Use this for initialization
	IEnumerator Start ()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BigPopupBanner);
		GameObject.Find ("garaha").GetComponent<SpriteRenderer> ().color = GameManager.Instance.kapra_color;
		iTween.MoveTo (GameObject.Find ("chalk_obj"), iTween.Hash ("x", 0f, "y", 0f, "islocal", true,
				                                                   "time", 2f, "easeType", iTween.EaseType.linear));
		// The wait is 0.1 s longer than the 2 s tween, so the button becomes usable only after the
		// chalk has arrived.
		yield return new WaitForSeconds(2.1f);
		GameObject.Find ("chalk_btn").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("chalk_btn").GetComponent<tk2dButton> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void chalk_come ()
	{   
		torvatro.Config.action_particle ("chalk_part" , 1);
		torvatro.Config.play_sound ("chalk_s" , 1);
		GameObject.Find ("chalk").GetComponent<Animator> ().enabled = true;
		// The button's Animator is stopped and its alpha halved while chalking runs. chalk_stop
		// restores both.
		GameObject.Find ("chalk_btn").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("chalk_btn").GetComponent<SpriteRenderer> ().color=new Color(1,1,1,0.5f);
	}

	IEnumerator chalk_stop ()
	{  
		torvatro.Config.play_sound ("chalk_s" , 0);
		torvatro.Config.action_particle ("chalk_part" , 0);
		GameObject.Find ("chalk").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("chalk_btn").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("chalk_btn").GetComponent<SpriteRenderer> ().color=new Color(1,1,1,1);
		// Only an exact count of 150 ends the session: the button is disabled, and chalk_obj
		// slides up to local y 2.73 over 1.5 s. The button sprite is hidden 2.1 s later, after
		// that move.
		if(count==150){
			GameObject.Find ("chalk_btn").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("chalk_btn").GetComponent<tk2dButton> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("chalk_obj"), iTween.Hash ("x", 0f, "y", 2.73f, "islocal", true,
					                                                           "time", 1.5f, "easeType", iTween.EaseType.linear));
			yield return new WaitForSeconds(2.1f);
			GameObject.Find ("chalk_btn").GetComponent<SpriteRenderer>().enabled=false;
		}
	}
}
