/*
 * Handles the cutting tool's contacts with four named cloth pieces. Each piece it touches is
 * tweened to a fixed local position off the cloth. Touching cut-pieces_04 switches on the
 * BoxCollider of cut-pieces_02. Touching cut-pieces_02 closes the step: tools, buttons and effects
 * are hidden or stopped, a click sound and spiral particle play, and scene 16 is loaded through
 * LoadingScene.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class sharaha_cutting_collider : MonoBehaviour {

	IEnumerator OnTriggerEnter(Collider col){
		// Only the object named cutting_tool reacts. Copies of this component on other objects
		// ignore all contacts.
		if(gameObject.transform.name=="cutting_tool")
		{
		
			if(col.gameObject.transform.name == "cut-pieces_03")
			{
				// Each piece is matched by exact name, so renaming one in the scene silently
				// disables its cut.
				iTween.MoveTo(GameObject.Find("cut-pieces_03"),iTween.Hash("x",8.66f,"y",3.39f,"islocal",true,"time",0.9f,"easeType",iTween.EaseType.linear));
			}
		
			if(col.gameObject.transform.name == "cut-pieces_05")
			{
				iTween.MoveTo(GameObject.Find("cut-pieces_05"),iTween.Hash("x",5.18f,"y",-5.28f,"islocal",true,"time",0.8f,"easeType",iTween.EaseType.linear));
			}

			if(col.gameObject.transform.name == "cut-pieces_04")
			{
				iTween.MoveTo(GameObject.Find("cut-pieces_04"),iTween.Hash("x",17.04f,"y",-4.8f,"islocal",true,"time",0.8f,"easeType",iTween.EaseType.linear));
				// After this line the cutting tool's trigger can register cut-pieces_02.
				GameObject.Find("cut-pieces_02").GetComponent<BoxCollider>().enabled = true;
			}

			// Final piece: hides both tools, stops both tools' sounds and particles whichever
			// was in use, then after 2 s loads scene 16.
			if(col.gameObject.transform.name == "cut-pieces_02")
			{
				GameObject.Find("sessior").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(GameObject.Find("cut-pieces_02"),iTween.Hash("x",16.85f,"y",-12.09f,"islocal",true,"time",0.8f,"easeType",iTween.EaseType.linear));
				// The wait matches the 0.8 s tween, so the pieces finish moving before the effects
				// are cleared.
				yield return new WaitForSeconds(0.8f);
				GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("spark").GetComponent<SpriteRenderer>().enabled = false;
				Config.play_sound("sessior_s",0);
				Config.play_sound("laser_s",0);
				Config.action_particle("laser_part",0);
				Config.action_particle("sessior_part",0);
				Config.play_sound("click_s",1);
				Config.action_particle("spiral_part",1);
				// Lets the click sound and spiral particle play for 2 s before the scene is
				// replaced.
				yield return new WaitForSeconds(2f);
				LoadingScene.SceneNumber=16;
				Application.LoadLevel("LoadingScene");
			}

		}
	}
}
