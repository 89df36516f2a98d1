/*
 * Runs the chalk-marking step: records shirt 2 in GameManager, tints the cloth, slides the chalk
 * into place over two seconds and only then enables the chalk button. chalk_come starts the chalk
 * animation with its sound and particles and dims the button; chalk_stop reverses that and, when
 * this component's count is exactly 373, moves the chalk away, hides the button and loads scene 9.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class long_shirt_dots_scene : MonoBehaviour {
 
	 	public int count;
             
		
	
	// Use this for initialization
	IEnumerator Start () {
	
	    DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom); 
	    
	    GameManager.Instance.shirt=2;				
		GameObject.Find("cloth_").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
		
		iTween.MoveTo(GameObject.Find ("chalk_obj"), iTween.Hash("x",0.0f,"y",0.0f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));
        
         // 2.1 seconds outlasts the 2-second slide, so the button turns on only after the chalk
         // arrives.
         yield return new WaitForSeconds(2.1f);
			
		
		GameObject.Find("chalk_btn").GetComponent<Animator>().enabled=true;
		GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled=true;
    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
     private void chalk_come()
     {
     		  Config.play_sound("chalk_s",1); Config.action_particle("chalk_part",1); 
			GameObject.Find("chalk").GetComponent<Animator>().enabled=true;	     	 
			
			 GameObject.Find("chalk_btn").GetComponent<Animator>().enabled=false;
			 GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
     }
    
     
     
     
     
     private IEnumerator chalk_stop()
     {
     		 Config.play_sound("chalk_s",0); Config.action_particle("chalk_part",0); 
     		 
			GameObject.Find("chalk").GetComponent<Animator>().enabled=false;	     	 
			
			 GameObject.Find("chalk_btn").GetComponent<Animator>().enabled=true;
			GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			
			
			// Equality means the finish runs only if count is exactly 373 at the moment the chalk
			// stops.
			if(count==373)
				{
					
						 GameObject.Find("chalk_btn").GetComponent<Animator>().enabled=false;
						GameObject.Find("chalk_btn").GetComponent<tk2dButton>().enabled=false;
									iTween.MoveTo(GameObject.Find ("chalk_obj"), iTween.Hash("x",0.0f,"y",2.73f,"islocal",true,"time",1.5f,"easeType", iTween.EaseType.linear));
									
									// Waits past the 1.5-second move-out before hiding the button,
									// then 0.2 seconds more before the scene change.
									yield return new WaitForSeconds(2.1f);
									GameObject.Find("chalk_btn").GetComponent<SpriteRenderer>().enabled=false;
									yield return new WaitForSeconds(0.2f);  
						LoadingScene.SceneNumber = 9;
						Application.LoadLevel ("LoadingScene");
			
				}
			
					
     }
}
