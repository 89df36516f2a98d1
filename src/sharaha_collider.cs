/*
 * Counts how many dots the chalk touches and ends the tracing step at a fixed total.
 * OnTriggerEnter does nothing unless this component is on the object named chalk. Each entering
 * collider tagged dotss adds one to count and is tinted opaque white. When count reaches 210, the
 * chalk button is shut off, chalk_obj is lifted, and scene 19 is loaded after 2 s.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class sharaha_collider : MonoBehaviour {

	public int count = 0;

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator OnTriggerEnter(Collider col){
		if(gameObject.transform.name=="chalk")
		{
			
			if(col.gameObject.transform.tag == "dotss")
			{
				// No per-dot record is kept, so touching the same dot again adds to the count
				// again.
				count ++;
				Debug.Log("count"+count);
				col.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
				
			}
			// Exact match on a dot's touch: if count steps past 210 this block never runs.
			if(count == 210 && col.gameObject.transform.tag == "dotss")
			{
				Config.play_sound("click_s",1);
				Config.action_particle("spiral_part",1);
				GameObject.Find("chalk_btn").GetComponent<Animator>().enabled = false;
				GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled = false;
				iTween.MoveTo(GameObject.Find("chalk_obj"),iTween.Hash("x",0f,"y",2.73f,"islocal",true,"time",1.5f,"easeType",iTween.EaseType.linear));
				GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().enabled = false;
				// The button is hidden before this wait. The 2 s covers the 1.5 s lift of
				// chalk_obj.
				yield return new WaitForSeconds(2f);
				LoadingScene.SceneNumber=19;
				Application.LoadLevel("LoadingScene");
			}
		}
	}



}
