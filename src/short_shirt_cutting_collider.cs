/*
 * Handles trigger hits from the object named cutting_tool; the script does nothing on any other
 * object. A dot tagged "dotss" that is touched is hidden. Touching cut-pieces 03, 05 or 04 slides
 * that piece off along a fixed local path. Piece 04 also enables the collider of piece 02, so 02
 * can be cut only after 04. Cutting 02 ends the step: after its slide it hides both tools'
 * visuals, stops both tools' effects, plays finish effects and loads LoadingScene with scene
 * number 6.
 */
using UnityEngine;
using System.Collections;

public class short_shirt_cutting_collider : MonoBehaviour {

	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the waits below
	/// delay only this hit's sequence.
	/// </summary>
	IEnumerator  OnTriggerEnter ( Collider  col  ){
		if(transform.name==("cutting_tool")) 
		{
			if (col.gameObject.transform.tag == ("dotss")) 
			{
				Debug.Log ("dots ins");
				col.gameObject.GetComponent<SpriteRenderer>().enabled = false ;
				
			}
			// The dot check above is separate from this chain, so one collider can be both a dot
			// and a piece. Only one piece branch can match, chosen by name.
			if (col.gameObject.transform.name == ("cut-pieces_03")) 
			{
				iTween.MoveTo (GameObject.Find ("cut-pieces_03"), iTween.Hash ("x", 8.66f, "y", 3.39f, "islocal", true, "time", 0.9f, "easeType", iTween.EaseType.linear));
			}

			else if (col.gameObject.transform.name == ("cut-pieces_05")) 
			{
				iTween.MoveTo (GameObject.Find ("cut-pieces_05"), iTween.Hash ("x", 5.18f, "y", -5.28f, "islocal", true, "time", 0.8f, "easeType", iTween.EaseType.linear));
				
			}
			else if (col.gameObject.transform.name == ("cut-pieces_04")) 
			{
				iTween.MoveTo (GameObject.Find ("cut-pieces_04"), iTween.Hash ("x", 17.04f, "y", -4.8f, "islocal", true, "time", 0.8f, "easeType", iTween.EaseType.linear));
				// This is the only place in this class that enables piece 02's collider, which
				// chains the cuts in the order 04 then 02.
				GameObject.Find ("cut-pieces_02").GetComponent<BoxCollider> ().enabled = true;
			}

			else if (col.gameObject.transform.name == ("cut-pieces_02")) 
			{
				iTween.MoveTo (GameObject.Find ("cut-pieces_02"), iTween.Hash ("x", 16.85f, "y", -12.09f, "islocal", true, "time", 0.8f, "easeType", iTween.EaseType.linear));
				// The 0.8 second wait matches the tween time, so the tools disappear only after
				// piece 02 has left.
				yield return new WaitForSeconds(0.8f);
				GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("sessior").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("spark_").GetComponent<SpriteRenderer>().enabled=false;
				// Stops both tools' sounds and particles, since either tool may have been
				// in use.
				torvatro.Config.play_sound("sessior_s",0);
				torvatro.Config.play_sound("laser_s",0);
				torvatro.Config.action_particle("laser_part",0);
				torvatro.Config.action_particle("sessior_part",0);
				torvatro.Config.play_sound("click_s",1);
				torvatro.Config.action_particle("spiral_part",1);
				
				// The 2 second pause lets the finish sound and spiral particles play before the
				// scene changes.
				yield return new WaitForSeconds(2f);
				LoadingScene.SceneNumber = 6;
				Application.LoadLevel("LoadingScene");
			}
			
		}
	}
}
