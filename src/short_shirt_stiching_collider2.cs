/*
 * Counts stitch dots the same way as short_shirt_stiching_collider, but picks the target by
 * GameManager.pent. The target is 135 for pent 1 and 165 for pent 2; any other value never shows
 * next_btn. Unlike that class, it has no Update that loads a level.
 */
using UnityEngine;
using System.Collections;

public class short_shirt_stiching_collider2 : MonoBehaviour {
	public int count;
	
	IEnumerator  OnTriggerEnter ( Collider  col  ){
		if(transform.name ==("lower-part")){

			if(col.gameObject.transform.tag ==("dotss")){    
				count+=1;
				Debug.Log("count"+count);
				col.gameObject.GetComponent<SpriteRenderer>().enabled =true;
				yield return new WaitForSeconds(0.1f);
				col.gameObject.GetComponent<BoxCollider>().enabled =false;
				}
			// The target is an exact match, so next_btn is enabled on the hit that makes count
			// equal 135.
			if(GameManager.Instance.pent==1){
				if(count==135){
					Debug.Log("in next_btn");
					GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled=true;
					GameObject.Find("next_btn").GetComponent<Animator>().enabled=true;
					GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
				}
			}
			else if(GameManager.Instance.pent==2){
				if(count==165){
					GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled=true;
					GameObject.Find("next_btn").GetComponent<Animator>().enabled=true;
					GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
				}
			}
		}
	}
}
