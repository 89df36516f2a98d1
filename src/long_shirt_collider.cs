using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using torvatro;

/// <summary>
/// Counts chalk dots hit by the object named "chalk" and ends the dots step once the count reaches
/// exactly 373.
/// </summary>
public class long_shirt_collider : MonoBehaviour {
	     
		 public int count;
	   

	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator OnTriggerEnter(Collider col) {
	
	if(this.gameObject.transform.name=="chalk")
			{
				
				// Only objects tagged "dotss" add to the count; a dot entered again counts again,
				// so the total is of trigger entries, not distinct dots.
				if(col.gameObject.transform.tag=="dotss")
				{
						count++;
						Debug.Log(("count"+count));
						// Setting full white with alpha 1 shows the dot as marked.
						col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,1.0f);
				}
				
					
				// Equality, not >=, and a dot entry, so the finish runs only on the entry that makes
				// the count 373; later entries pass it.
				if(count == 373 && col.gameObject.transform.tag=="dotss")
				{ 
                            
							Config.play_sound("click_s",1); 
							Config.action_particle("spiral_part",1); Config.play_sound("click_s",1);
							GameObject.Find("chalk_btn").GetComponent<Animator>().enabled=false;
							GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled=false;
							iTween.MoveTo(GameObject.Find ("chalk_obj"), iTween.Hash("x",0.0f,"y",2.73f,"islocal",true,"time",1.5f,"easeType", iTween.EaseType.linear));
							GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().enabled=false;
							// The 2 second wait lets the 1.5 second chalk move finish before the
							// loading scene replaces this one.
							yield return new WaitForSeconds(2f);
							// LoadingScene reads SceneNumber to pick the next scene, so it must be
							// set before LoadLevel.
							LoadingScene.SceneNumber = 20;
							Application.LoadLevel ("LoadingScene");
							 
				}
				
				
			}			
			
}


}
