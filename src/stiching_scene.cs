/*
 * Runs the stitching step. Start shows a banner, resets the thread selection to 0, shows the short
 * or long shirt for shirt 1 or 2 in the cloth colour, and then slides thread_btn in. The intended
 * flow is thread_come, which hides the thread button and brings in the cd panel; then
 * nalki_button, which picks a thread, recolours the spool and every dot, and stores the choice;
 * then move_down, which shows a hand over scroll_on; then machine_start. machine_start enables the
 * garment and the lower-part collider, and the collider scripts count dots from then on.
 * next_loading picks the next scene for shirts 1 and 2.
 */
using UnityEngine;
using System.Collections;

public class stiching_scene : MonoBehaviour {
	[SerializeField]
    	private Sprite[] nalki;
	[SerializeField]
    	private Color32[] stich_color;

	// Use this for initialization
	IEnumerator  Start (){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		// Starting at 0 means the texture scene activates color_dots[0] if no thread button is
		// pressed.
		GameManager.Instance.nalki_selection=0;
		if(GameManager.Instance.shirt==1){
			GameObject.Find("short_shirt").SetActive(true);
			GameObject.Find("short_shirt").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
			GameObject.Find("long_shirt").SetActive(false);
		}
		if(GameManager.Instance.shirt==2){
			GameObject.Find("long_shirt").SetActive(true);
			GameObject.Find("long_shirt").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
			GameObject.Find("short_shirt").SetActive(false);
			
		}
		yield return new WaitForSeconds(0.5f);
		// The second wait in Start is as long as this 1 second tween, so the button starts
		// animating only after it has arrived.
		iTween.MoveTo(GameObject.Find("thread_btn"),iTween.Hash("x",3.14f,"y",1.75f,"islocal",true,"time",1f,"easeType",iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("thread_btn").GetComponent<Animator>().enabled =true;
	}
	
	// Update is called once per frame
	void  Update (){
	
	}
	void  thread_come (){
		torvatro.Config.action_particle("hit_2",1);
		GameObject.Find("thread_btn").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find("thread_btn").GetComponent<tk2dButton>().enabled =false;
		iTween.MoveTo(GameObject.Find("cd"),iTween.Hash("x",3.21f,"y",-1.75f,"islocal",true,"time",2f,"easeType",iTween.EaseType.easeInOutElastic));
		
	}
	void  nalki_button ( int num  ){
		torvatro.Config.action_particle("hit_1",1);
		// num is 1-based, so button 1 uses index 0 in both nalki and stich_color.
		GameObject.Find("nalki_dhaga").GetComponent<SpriteRenderer>().sprite = nalki[num - 1] ;
		GameObject.Find("dhaga").GetComponent<SpriteRenderer>().color = stich_color[num - 1] ;
		
		// The stored 0-based index is what short_Shirt_texture later uses to activate a colour
		// dot.
		GameManager.Instance.nalki_selection=num-1;
		
		if(GameManager.Instance.shirt==1){
			// i<=94 runs from dot (0) through dot (94), 95 objects. Each one must exist, because
			// the result of Find is used without a null check.
			for(int i=0;i<=94;i++){
				GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().color = stich_color[num - 1] ;
			}
		}
		if(GameManager.Instance.shirt==2){
			for(int i=0;i<=264;i++){
				// Shirt 2 uses the "dot_0 (i)" name pattern and runs up to index 264.
				GameObject.Find("dot_0 ("+i+")").GetComponent<SpriteRenderer>().color = stich_color[num - 1] ;
			}
		}
		if(GameManager.Instance.shirt==3){
			for(int i=0;i<=140;i++){
				GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().color = stich_color[num - 1] ;
			}
		}
		if(GameManager.Instance.shirt==4){
			for(int i=0;i<=167;i++){
				GameObject.Find("dot ("+i+")").GetComponent<SpriteRenderer>().color = stich_color[num - 1] ;
			}
		}
	}
	 IEnumerator  move_down (){
		iTween.MoveTo(GameObject.Find("cd"),iTween.Hash("x",6.53f,"y",-4.53f,"islocal",true,"time",2f,"easeType",iTween.EaseType.easeInOutElastic));
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("hand").GetComponent<Animator>().enabled =true;
		GameObject.Find("scroll_on").GetComponent<tk2dButton>().enabled =true;
	}
	/// <summary>
	/// Shirts 3 and 4 use the garaha and sharah1 objects here, while Start handles only shirts 1
	/// and 2.
	/// </summary>
	IEnumerator  machine_start (){
		if(GameManager.Instance.shirt==1){
			GameObject.Find("short_shirt").GetComponent<SpriteRenderer>().enabled =true;
			GameObject.Find("short_shirt").GetComponent<BoxCollider>().enabled =true;
		}
		if(GameManager.Instance.shirt==2){
			GameObject.Find("long_shirt").GetComponent<SpriteRenderer>().enabled =true;
			GameObject.Find("long_shirt").GetComponent<BoxCollider>().enabled =true;
		}
		if(GameManager.Instance.shirt==3){
			GameObject.Find("garaha").GetComponent<SpriteRenderer>().enabled =true;
			GameObject.Find("garaha").GetComponent<BoxCollider>().enabled =true;
		}
		if(GameManager.Instance.shirt==4){
			GameObject.Find("sharah1").GetComponent<SpriteRenderer>().enabled =true;
			GameObject.Find("sharah1").GetComponent<BoxCollider>().enabled =true;
		}
		
		// The scroll_on button enabled in move_down is switched off again, and the hand prompt is
		// removed.
		GameObject.Find("scroll_on").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find("hand").GetComponent<Animator>().enabled =false;
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("scroll_on"),iTween.Hash("x",-0.134f,"y",0f,"islocal",true,"time",0.3f,"easeType",iTween.EaseType.linear));
		torvatro.Config.play_sound("machine_s",1);
		// Enabling the lower-part collider is what lets the stitching collider scripts count dots;
		// before this call, lower-part's collider is not enabled by this class.
		GameObject.Find("lower-part").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("needle").GetComponent<Animator>().enabled=true;
		GameObject.Find("off-bar").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("green-bar").GetComponent<SpriteRenderer>().enabled=true;
	
	}
	/// <summary>
	/// Shirt 1 leads to scene number 7 and shirt 2 to scene 10; for other shirt values this method
	/// does nothing.
	/// </summary>
	void  next_loading (){
		
		if(GameManager.Instance.shirt==1){
			LoadingScene.SceneNumber= 7;
			Application.LoadLevel("LoadingScene");
		}
		else if(GameManager.Instance.shirt==2){
			LoadingScene.SceneNumber= 10;
			Application.LoadLevel("LoadingScene");
		}
	}
}
