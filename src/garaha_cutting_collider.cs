/*
 * Runs a piece-by-piece cutting sequence. When the object named cutting_tool touches a cut piece,
 * that piece is tweened to a fixed local position. Touching cut-pieces_04 also turns on the
 * BoxCollider of cut-pieces_02. Touching 02 hides the tools and controls and stops both tools'
 * audio and particles through torvatro.Config. It then plays a click and spiral effect and, after
 * waiting, loads LoadingScene with scene 16.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class garaha_cutting_collider : MonoBehaviour
{
	
		/// <summary>
		/// Because this returns IEnumerator, Unity runs it as a coroutine, which allows the
		/// WaitForSeconds pauses below.
		/// </summary>
		IEnumerator OnTriggerEnter(Collider col)
		{
	    // Only the object named cutting_tool reacts. The same component on any other object does
	    // nothing.
	    if(transform.gameObject.transform.name =="cutting_tool")
	   {
			       if (col.gameObject.transform.name == "cut-pieces_03") {
				       iTween.MoveTo (GameObject.Find ("cut-pieces_03"), iTween.Hash ("x", 8.66f, "y", 3.39f, "islocal", true,
					                                                               "time", 0.9f, "easeType", iTween.EaseType.linear)); 
			       }
			       if (col.gameObject.transform.name =="cut-pieces_05") {
				       iTween.MoveTo (GameObject.Find ("cut-pieces_05"), iTween.Hash ("x", 5.18f, "y", -5.28f, "islocal", true,
					                                                               "time", 0.8f, "easeType", iTween.EaseType.linear)); 
			       }
			       if (col.gameObject.transform.name == "cut-pieces_04") {
				       iTween.MoveTo (GameObject.Find ("cut-pieces_04"), iTween.Hash ("x", 17.04f, "y", -4.8f, "islocal", true,
					                                                               "time", 0.8f, "easeType", iTween.EaseType.linear)); 
				       // cut-pieces_02 gets its collider only when 04 is touched, and 02 is the
				       // piece that ends the sequence.
				       GameObject.Find ("cut-pieces_02").GetComponent<BoxCollider> ().enabled=true;
 			       }
					if (col.gameObject.transform.name == "cut-pieces_02") {
							GameObject.Find("sessior").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled=false;
							iTween.MoveTo (GameObject.Find ("cut-pieces_02"), iTween.Hash ("x", 16.85f, "y", -12.09f, "islocal", true,
					                                                              "time", 0.8f, "easeType", iTween.EaseType.linear)); 
							// The 0.8 s wait matches the tween time, so the piece finishes moving
							// before the tool controls vanish.
							yield return new WaitForSeconds (0.8f);
							GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find("spark").GetComponent<SpriteRenderer>().enabled=false;
							// Both tools' sounds and particles are stopped because either
							// tool may be the active one.
							torvatro.Config.play_sound ("sessior_s", 0); //sessior sound deactive
							torvatro.Config.play_sound ("laser_s", 0);//laser sound deactive
							torvatro.Config.action_particle ("laser_part", 0); //laser partical deactive << param 1 >> paticle object << param 2 >> bool
							torvatro.Config.action_particle ("sessior_part", 0);
							
							torvatro.Config.play_sound ("click_s" , 1);
							
							torvatro.Config.action_particle ("spiral_part" , 1);
							// The 2 s pause lets the click and spiral play. The scene change comes
							// about 2.8 s after the touch.
							yield return new WaitForSeconds (2f);
							LoadingScene.SceneNumber=16;
							Application.LoadLevel("LoadingScene");
						}
			        }
             }
}
