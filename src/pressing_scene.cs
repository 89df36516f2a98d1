/*
 * Drives the washing and ironing step as a chain of coroutines. shower_come brings the machine in
 * and enables the on button; machine_on sprays for 12.5 seconds, moves the machine out and enables
 * the pressing button; iron_come brings the iron in and enables the iron button; start_iron irons
 * for 7.5 seconds and loads scene 3. Each stage disables its own button first and enables the next
 * only after its waits, which holds the stages in this order and stops a button from starting its
 * stage twice.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class pressing_scene : MonoBehaviour {
  
	   public GameObject[] cloth;
	    
	// Use this for initialization
	void Start () {
	    DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top); 
		GameObject.Find("cloth_").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private IEnumerator shower_come()
    {
    	 Config.action_particle("hit_1",1);
    	GameObject.Find("showring_btn").GetComponent<tk2dButton>().enabled=false;
	GameObject.Find("showring_btn").GetComponent<Animator>().enabled=false;
    	iTween.MoveTo(GameObject.Find ("machine"), iTween.Hash("x",0.15f,"y",1.31f,"islocal",true,"time",3f,"easeType", iTween.EaseType.linear));
		// The 3-second wait equals the 3-second slide, so the on button and hand_1 appear once the
		// machine is in place.
		yield return new WaitForSeconds(3.0f);
	GameObject.Find("on").GetComponent<tk2dButton>().enabled=true;
	GameObject.Find("hand_1").GetComponent<Animator>().enabled=true; 	
	GameObject.Find("hand_1").GetComponent<SpriteRenderer>().enabled=true;
    }
    
	private IEnumerator machine_on()
    {
	GameObject.Find("machine").GetComponent<BoxCollider>().enabled=true;
	GameObject.Find("on").GetComponent<tk2dButton>().enabled=false;
	GameObject.Find("hand_1").GetComponent<Animator>().enabled=false;
	GameObject.Find("hand_1").GetComponent<SpriteRenderer>().enabled=false;  
	GameObject.Find("machine").GetComponent<Animator>().enabled=true; 
	
	Config.action_particle("shower_part",1);
	Config.play_sound("spray_s",1);
	
	
	// For 12.5 seconds the machine animation, shower particles and spray sound run; all three are
	// stopped together after it.
	yield return new WaitForSeconds(12.5f);
    
    Config.action_particle("shower_part",0);
    Config.play_sound("spray_s",0);
    
	GameObject.Find("machine").GetComponent<Animator>().enabled=false;
    	iTween.MoveTo(GameObject.Find ("machine"), iTween.Hash("x",-2.02f,"y",4.18f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));
		// Waits 1.5 of the 2-second exit, so the pressing button wakes slightly before the machine
		// has fully left.
		yield return new WaitForSeconds(1.5f);
    GameObject.Find("pressing_btn").GetComponent<tk2dButton>().enabled=true;
	GameObject.Find("pressing_btn").GetComponent<Animator>().enabled=true; 
	}
	
	private IEnumerator iron_come()
    {
	Config.action_particle("hit_2",1);
    	GameObject.Find("pressing_btn").GetComponent<tk2dButton>().enabled=false;
	GameObject.Find("pressing_btn").GetComponent<Animator>().enabled=false;
		
    
    	iTween.MoveTo(GameObject.Find ("iron"), iTween.Hash("x",-1.66f,"y",-2.05f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));
		// The 2-second wait matches the iron's 2-second slide before the iron button and hand_2
		// are enabled.
		yield return new WaitForSeconds(2.0f);
	GameObject.Find("iron_btn").GetComponent<tk2dButton>().enabled=true;
	GameObject.Find("hand_2").GetComponent<Animator>().enabled=true; 
	
	GameObject.Find("hand_2").GetComponent<SpriteRenderer>().enabled=true;
    }
    
	private IEnumerator start_iron()
    {
	
	 	Config.action_particle("steam_part",1);
	 	Config.play_sound("iron_s",1);
	 	
		// Disabling iron_btn first stops a second press from starting another overlapping ironing
		// run.
		GameObject.Find("iron_btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("hand_2").GetComponent<Animator>().enabled=false; 	
		GameObject.Find("hand_2").GetComponent<SpriteRenderer>().enabled=false;
	
		GameObject.Find("lights").GetComponent<Animator>().enabled=true;GameObject.Find("shading_layer").GetComponent<Animator>().enabled=true;
		GameObject.Find("iron").GetComponent<Animator>().enabled=true;GameObject.Find("iron").GetComponent<BoxCollider>().enabled=true;
		// After 7.5 seconds the lights animation stops and the red, green and yellow sprites are
		// hidden, then the iron, steam and sound stop.
		yield return new WaitForSeconds(7.5f);
		GameObject.Find("lights").GetComponent<Animator>().enabled=false; 
		GameObject.Find("red").GetComponent<SpriteRenderer>().enabled=false;GameObject.Find("green").GetComponent<SpriteRenderer>().enabled=false;GameObject.Find("yellow").GetComponent<SpriteRenderer>().enabled=false;
    	GameObject.Find("iron").GetComponent<Animator>().enabled=false;
    	
    		Config.action_particle("steam_part",0);
	 		Config.play_sound("iron_s",0);
	 		yield return new WaitForSeconds(0.1f);
	 		// After a 0.1-second pause the click sound and spiral particles start, the iron slides
	 		// out over 1.6 seconds and the 2-second wait lets that finish before the scene change.
	 		Config.play_sound("click_s",1);Config.action_particle("spiral_part",1);iTween.MoveTo(GameObject.Find ("iron"), iTween.Hash("x",-3.74f,"y",-4.91f,"islocal",true,"time",1.6f,"easeType", iTween.EaseType.linear));yield return new WaitForSeconds(2f);
    
    // pressing_scene2 runs the same chain but loads scene 13 here.
    LoadingScene.SceneNumber = 3; Application.LoadLevel ("LoadingScene");
	}
}
