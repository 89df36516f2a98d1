/*
 * Slides each cut piece of the shirt away when the cutting_tool object touches it, and after the
 * last piece hides both cutting tools, stops their sounds and particles and loads the next scene.
 * OnTriggerEnter runs as a coroutine, so its waits hold up only the finish of that one collision
 * and not the frame. Order is set by colliders: touching piece 04 enables the BoxCollider on piece
 * 02, and only piece 02 ends the step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 
using torvatro;

public class long_shirt_cutting_collider : MonoBehaviour {
		  
		 
	     public int count;	 
	     
	
		IEnumerator OnTriggerEnter(Collider col) {
		
					// Only an object named cutting_tool reacts; on any other object every trigger
					// is ignored.
					if(this.gameObject.transform.name=="cutting_tool")
					{
						
						
							if(col.gameObject.transform.name=="cut-pieces_03")
							{
							iTween.MoveTo(GameObject.Find ("cut-pieces_03"), iTween.Hash("x",8.66f,"y",3.39f,"islocal",true,"time",0.9f,"easeType", iTween.EaseType.linear));
							}
							if(col.gameObject.transform.name=="cut-pieces_05")
							{
							iTween.MoveTo(GameObject.Find ("cut-pieces_05"), iTween.Hash("x",5.18f,"y",-5.28f,"islocal",true,"time",0.8f,"easeType", iTween.EaseType.linear));
							}
							if(col.gameObject.transform.name=="cut-pieces_04")
							{
							iTween.MoveTo(GameObject.Find ("cut-pieces_04"), iTween.Hash("x",17.04f,"y",-4.8f,"islocal",true,"time",0.8f,"easeType", iTween.EaseType.linear));
							// Piece 02 becomes touchable only from here, so 04 must be cut before
							// the step can end.
							GameObject.Find("cut-pieces_02").GetComponent<BoxCollider>().enabled=true;
							}
							if(col.gameObject.transform.name=="cut-pieces_02")
							{
							iTween.MoveTo(GameObject.Find ("cut-pieces_02"), iTween.Hash("x",16.85f,"y",-12.09f,"islocal",true,"time",0.8f,"easeType", iTween.EaseType.linear));
							
							// The 0.8-second wait matches piece 02's 0.8-second move, so the tools
							// vanish once it has slid off.
							yield return new WaitForSeconds(0.8f);
						 GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().enabled=false;
						  GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().enabled=false;
					    GameObject.Find("sessior").GetComponent<SpriteRenderer>().enabled=false;
					    GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled=false;
					    
					     GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled=false;
					     GameObject.Find("spark").GetComponent<SpriteRenderer>().enabled=false;
						// Both tools' sounds and particles are stopped with mode 0,
						// whichever tool was chosen.
						Config.play_sound("sessior_s",0); 
						Config.play_sound("laser_s",0);
						Config.action_particle("laser_part",0);
						Config.action_particle("sessior_part",0);
						Config.play_sound("click_s",1); 
							Config.action_particle("spiral_part",1);
							
							yield return new WaitForSeconds(2f);
							// SceneNumber is set before LoadLevel so the loading scene picks up
							// scene 6 as its target.
							LoadingScene.SceneNumber = 6;
						Application.LoadLevel ("LoadingScene");
					 
							}
						
					}			
					
		}
		
			
			
}
