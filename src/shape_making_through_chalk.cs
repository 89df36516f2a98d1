/*
 * Runs a chalk-marking step on a cloth tinted with GameManager.Instance.cloth_color_. Start slides
 * chalk_obj into place and then enables chalk_btn. chalk_come and chalk_stop turn the chalk sound,
 * particle and animation on and off, and swap the button between animated and half-transparent.
 * When chalk_stop finds count at exactly 104, it lifts chalk_obj away, hides the button and loads
 * scene 5 through LoadingScene.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class shape_making_through_chalk : MonoBehaviour {

	/// <summary>
	/// Only read by chalk_stop. Nothing in this class changes it.
	/// </summary>
	public int count;

	// Use this for initialization
	IEnumerator Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT);
		GameObject.Find("cloth_").GetComponent<SpriteRenderer>().color=GameManager.Instance.cloth_color_;
		iTween.MoveTo(GameObject.Find("chalk_obj"),iTween.Hash("x",0f,"y",0f,"islocal",true,"time",2f,"easeType",iTween.EaseType.linear));
		// The 2.1 s wait outlasts the 2 s slide, so the button becomes usable only after the chalk
		// has arrived.
		yield return new WaitForSeconds(2.1f);
		GameObject.Find("chalk_btn").GetComponent<Animator>().enabled = true;
		GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void chalk_come()
	{
		Config.play_sound("chalk_s",1);
		Config.action_particle("chalk_part",1);
		GameObject.Find("chalk").GetComponent<Animator>().enabled = true;
		GameObject.Find("chalk_btn").GetComponent<Animator>().enabled = false;
		GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
	}

	IEnumerator chalk_stop()
	{
		Config.play_sound("chalk_s",0);
		Config.action_particle("chalk_part",0);
		GameObject.Find("chalk").GetComponent<Animator>().enabled = false;
		GameObject.Find("chalk_btn").GetComponent<Animator>().enabled = true;
		GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);

		// The check runs only when chalk_stop runs. The finish is therefore triggered when the
		// chalk is stopped with count at 104, not at the moment 104 is reached.
		if(count == 104)
		{
			Debug.Log("104fun");
			GameObject.Find("chalk_btn").GetComponent<Animator>().enabled = false;
			GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(GameObject.Find("chalk_obj"),iTween.Hash("x",0f,"y",2.73f,"islocal",true,"time",1.5f,"easeType",iTween.EaseType.linear));
			// Waits 2.1 s, longer than the 1.5 s lift, then hides the button and waits another 0.6
			// s before loading.
			yield return new WaitForSeconds(2.1f);
			GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().enabled = false;
			yield return new WaitForSeconds(0.6f);
			LoadingScene.SceneNumber=5;
			Application.LoadLevel("LoadingScene");
		}
	}

}
