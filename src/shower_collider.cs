/*
 * On the object named machine, touching a "drops" object shows it; on the object named iron,
 * touching one hides it; objects with other names do nothing.
 */
using UnityEngine;

public class shower_collider : MonoBehaviour {

	void  OnTriggerEnter ( Collider  col  ){
		if(transform.name ==("machine")){
			if(col.gameObject.transform.tag ==("drops")){   
				col.gameObject.GetComponent<SpriteRenderer>().enabled =true;
			}
		}
		if(transform.name ==("iron")){
		    if(col.gameObject.transform.tag ==("drops")){   
				Debug.Log("iron collider");
				col.gameObject.GetComponent<SpriteRenderer>().enabled =false;
			}
		}
	}
}
