/*
 * Runs the chalk-marking step. Start shows a bottom banner and tints object "3" with GameManager's
 * kapra_color. It then slides chalk_obj to its local origin and, once that move has finished,
 * turns on the chalk button's animation and tk2dButton. chalk_come and chalk_stop toggle the chalk
 * sound, the particles and the chalk animation, and dim or restore the button. When a stop happens
 * with count at 211, the button is switched off and chalk_obj slides away.
 */
using UnityEngine;
using System.Collections;

public class sharaha_dots_scene : MonoBehaviour {
	/// <summary>
	/// Nothing in this class writes this value; chalk_stop only reads it.
	/// </summary>
	public int count;
	
	//  Update is called once per frame
	void  Update (){
	
	}
	IEnumerator  Start (){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		GameObject.Find("3").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
		iTween.MoveTo(GameObject.Find("chalk_obj"),iTween.Hash("x",0f,"y",0f,"islocal",true,"time",2f,"easeType",iTween.EaseType.linear));
		// The 2.1 second wait is a little longer than the 2 second tween, so the button becomes
		// usable only after the chalk has arrived.
		yield return new WaitForSeconds(2.1f);
		GameObject.Find("chalk_btn").GetComponent<Animator>().enabled =true;
		GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled =true;
	}
	void  chalk_come (){
		torvatro.Config.play_sound("chalk_s",1);
		torvatro.Config.action_particle("chalk_part",1);
		GameObject.Find("chalk").GetComponent<Animator>().enabled =true;
		GameObject.Find("chalk_btn").GetComponent<Animator>().enabled =false;
		// Setting alpha to 0.5 dims the button while the chalk runs, and chalk_stop restores full
		// alpha.
		GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.5f);
	}
	IEnumerator  chalk_stop (){
		torvatro.Config.play_sound("chalk_s",0);
		torvatro.Config.action_particle("chalk_part",0);
		GameObject.Find("chalk").GetComponent<Animator>().enabled =false;
		GameObject.Find("chalk_btn").GetComponent<Animator>().enabled =true;
		GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		// The test is an exact match, so the exit sequence runs on a stop only when count is
		// exactly 211.
		if(count==211){
			GameObject.Find("chalk_btn").GetComponent<Animator>().enabled =false;
			GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled =false;
			iTween.MoveTo(GameObject.Find("chalk_obj"),iTween.Hash("x",0f,"y",2.73f,"islocal",true,"time",1.5f,"easeType",iTween.EaseType.linear));
			yield return new WaitForSeconds(2.1f);
			// The renderer is hidden after the 1.5 second slide has had time to finish.
			GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().enabled =false;
		}
	
	}
}
