/*
 * Counts stitch dots reached by the object named lower-part. Each entry by a dot tagged "dotss"
 * adds one to count and shows the dot, then disables the dot's collider after 0.1 seconds. The
 * next button is revealed when count equals the target for GameManager.shirt: 94, 263, 139 or 166
 * for shirts 1 to 4. For shirt 1, Update also loads short_shirt_texture directly once count
 * reaches 94.
 */
using UnityEngine;
using System.Collections;

public class short_shirt_stiching_collider : MonoBehaviour {
	public int count;
	
	//  Update is called once per frame
	void  Update (){
	// Update runs every frame, so for shirt 1 the level load happens on the first frame in which
	// count equals 94.
	if(GameManager.Instance.shirt==1){
		if(count==94){
		Application.LoadLevel("short_shirt_texture");
		}
	}
	}
	IEnumerator  OnTriggerEnter ( Collider  col  ){
		if(transform.name ==("lower-part")){

			if(col.gameObject.transform.tag ==("dotss")){    
				// count is incremented before the wait, so a dot is counted as soon as it enters.
				count+=1;
				Debug.Log("count"+count);
				col.gameObject.GetComponent<SpriteRenderer>().enabled =true;
				yield return new WaitForSeconds(0.1f);
				// Disabling the dot's collider stops later trigger entries from that dot, which
				// would otherwise add to count again.
				col.gameObject.GetComponent<BoxCollider>().enabled =false;
				}
			// These checks run on every hit, including non-dot hits, and use exact equality. For
			// example, shirt 3 shows next_btn on the hit that makes count 139.
			if(GameManager.Instance.shirt==1){
				if(count==94){
				GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("next_btn").GetComponent<Animator>().enabled=true;
				GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
				}
			}
			else if(GameManager.Instance.shirt==2){
				if(count==263){
				GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("next_btn").GetComponent<Animator>().enabled=true;
				GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
				}
			}
			else if(GameManager.Instance.shirt==3){
				if(count==139){
				GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("next_btn").GetComponent<Animator>().enabled=true;
				GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
				}
			}
			else if(GameManager.Instance.shirt==4){
				if(count==166){
				GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("next_btn").GetComponent<Animator>().enabled=true;
				GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
				}
			}
		}
	}
}
