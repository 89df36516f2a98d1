/*
 * Sets up the cutting step and holds the tool button handlers. Start shows a bottom banner and
 * tints the shirt and its four cut pieces with the stored cloth colour. It then uses
 * GameManager.tool to reveal the laser machine and its button for 1, or the scissors and their
 * button for 2; any other value reveals neither. Each on handler starts the tool's sound and
 * particles and enables the Animator on cutting_tool, the object whose triggers
 * short_shirt_cutting_collider handles. It also stops the button's animation and halves the
 * button's alpha. Each off handler reverses those same changes, so on and off are meant to be
 * called in pairs.
 */
using UnityEngine;

public class short_shirt_cutting_scene : MonoBehaviour {

	// Use this for initialization
	void  Start (){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		
		GameObject.Find("short_shirt").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
		// The pieces get the same colour as the shirt, so the parts cut off later match the
		// garment they came from.
		GameObject.Find("cut-pieces_02").GetComponent<SpriteRenderer>().color= GameManager.Instance.cloth_color_;
		GameObject.Find("cut-pieces_03").GetComponent<SpriteRenderer>().color= GameManager.Instance.cloth_color_;
		GameObject.Find("cut-pieces_04").GetComponent<SpriteRenderer>().color= GameManager.Instance.cloth_color_;
		GameObject.Find("cut-pieces_05").GetComponent<SpriteRenderer>().color= GameManager.Instance.cloth_color_;
		// tool 1 selects the laser machine and tool 2 selects the scissors. Only that tool's
		// button gets its tk2dButton and Animator enabled, so the other tool's handlers have no
		// enabled button here.
		if(GameManager.Instance.tool==1){
			GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("laser_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("laser_btn").GetComponent<Animator>().enabled=true;
		}
		else if(GameManager.Instance.tool==2){
			GameObject.Find("sessior").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("sessior_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("sessior_btn").GetComponent<Animator>().enabled=true;
		}

	}
	
	//  Update is called once per frame
	void  Update (){
	}
	void  sessior_on (){
		torvatro.Config.play_sound("sessior_s",1);
		torvatro.Config.action_particle("sessior_part",1);
		GameObject.Find("sessior").GetComponent<Animator>().enabled=true;
		// Enabling cutting_tool's Animator is what moves the trigger that
		// short_shirt_cutting_collider watches; sessior_off disables it again.
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled=true;
		GameObject.Find("sessior_btn").GetComponent<Animator>().enabled=false;
		// Halving the alpha marks the button as in use until the off handler restores full alpha.
		GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.5f);
	}
	void  sessior_off (){
		torvatro.Config.play_sound("sessior_s",0);
		torvatro.Config.action_particle("sessior_part",0);
		GameObject.Find("sessior").GetComponent<Animator>().enabled=false;
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled=false;
		GameObject.Find("sessior_btn").GetComponent<Animator>().enabled=true;
		GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
	}
	void  laser_on (){
		torvatro.Config.play_sound("laser_s",1);
		torvatro.Config.action_particle("laser_part",1);
		// The laser also shows the green_light and spark_ sprites. short_shirt_cutting_collider
		// hides both again when the last piece is cut.
		GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("spark_").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled =true;
		GameObject.Find("laser_btn").GetComponent<Animator>().enabled=false;
		GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.5f);
	}
	void  laser_off (){
		torvatro.Config.play_sound("laser_s",0);
		torvatro.Config.action_particle("laser_part",0);
		GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find("spark_").GetComponent<SpriteRenderer>().enabled =false;
		// This disables cutting_tool's Animator, undoing laser_on, the same as sessior_off does
		// for the scissors.
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled =false;
		GameObject.Find("laser_btn").GetComponent<Animator>().enabled=true;
		GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
	}

}
