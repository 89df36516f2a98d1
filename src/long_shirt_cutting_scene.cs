/*
 * Sets up the cutting step: tints the shirt and its four cut pieces with the colour stored in
 * GameManager and shows only the tool picked earlier, tool 1 being the laser machine and tool 2
 * the sessior. Each tool has an on and an off method. On starts its sound and particles with mode
 * 1, enables the cutting_tool Animator that both tools share, stops the button's animation and
 * dims it to half alpha. Off stops them with mode 0 and restores the animated, fully opaque
 * button. The collider script on cutting_tool finishes the step.
 */
using UnityEngine;
using torvatro;

public class long_shirt_cutting_scene : MonoBehaviour {
 
	// Use this for initialization
	void Start () {
	
	     DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
	
	     // All five sprites take the same colour, so the cut pieces match the shirt they belong
	     // to.
	     GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
	     GameObject.Find("cut-pieces_02").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
	     GameObject.Find("cut-pieces_03").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
	     GameObject.Find("cut-pieces_04").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
	     GameObject.Find("cut-pieces_05").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
	     
	     		// A tool value other than 1 or 2 enables neither tool nor its button here.
	     		if(GameManager.Instance.tool==1)
	     		{
	     			GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled=true; 
					GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().enabled=true;
				    GameObject.Find("laser_btn").GetComponent<tk2dButton>().enabled=true;
					GameObject.Find("laser_btn").GetComponent<Animator>().enabled=true; 
	     		}
	     		else if(GameManager.Instance.tool==2)
	     		{
			    GameObject.Find("sessior").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("sessior_btn").GetComponent<tk2dButton>().enabled=true;
				 GameObject.Find("sessior_btn").GetComponent<Animator>().enabled=true;
	     		}
	                    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
     private void sessior_on()
     {
     	 Config.play_sound("sessior_s",1); Config.action_particle("sessior_part",1); 
     	 
     	// The sessior's own Animator and the shared cutting_tool Animator start together; the off
     	// method disables both.
     	GameObject.Find("sessior").GetComponent<Animator>().enabled=true;	     	 
     	GameObject.Find("cutting_tool").GetComponent<Animator>().enabled=true;
	
	 	GameObject.Find("sessior_btn").GetComponent<Animator>().enabled=false;
	 	// Alpha 0.5 marks the button as in use while the tool runs; sessior_off puts it back to 1.
	 	GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
     }
     
    
     
     
     
     private void sessior_off()
     {
     		Config.play_sound("sessior_s",0); Config.action_particle("sessior_part",0);
     		 
			GameObject.Find("sessior").GetComponent<Animator>().enabled=false;	     	 
			GameObject.Find("cutting_tool").GetComponent<Animator>().enabled=false;			
			GameObject.Find("sessior_btn").GetComponent<Animator>().enabled=true;	
			GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
     }
     
     
     private void laser_on()
     {
     	
     		 Config.play_sound("laser_s",1); Config.action_particle("laser_part",1); 
		 
			// The laser has no tool Animator of its own; green_light and spark are shown instead
			// and laser_off hides them again.
			GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled=true;	     	 
			GameObject.Find("spark").GetComponent<SpriteRenderer>().enabled=true;			
			GameObject.Find("cutting_tool").GetComponent<Animator>().enabled=true;			
			 GameObject.Find("laser_btn").GetComponent<Animator>().enabled=false;
			 GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
     }
     
      private void laser_off()
     {
     		 Config.play_sound("laser_s",0); Config.action_particle("laser_part",0); 
		 
			GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled=false;	     	 
			GameObject.Find("spark").GetComponent<SpriteRenderer>().enabled=false;			
			GameObject.Find("cutting_tool").GetComponent<Animator>().enabled=false;			
			 GameObject.Find("laser_btn").GetComponent<Animator>().enabled=true;
			 GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
     }
}
