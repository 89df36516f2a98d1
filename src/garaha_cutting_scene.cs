/*
 * Sets up and runs the cutting screen. Start tints the outline and the four cut pieces with
 * GameManager.Instance.kapra_color. It then reveals either the machine and laser_btn (tool 1) or
 * the sessior and sessior_btn (tool 2). Each tool has an on/off method pair that switches its
 * sound, particles, animators and button look. Both on methods enable the Animator on
 * cutting_tool, the object whose trigger contacts garaha_cutting_collider reacts to.
 */
using UnityEngine;

public class garaha_cutting_scene : MonoBehaviour
{
	void Start ()
	{
		// A big popup banner is requested as soon as the screen starts.
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BigPopupBanner);
		GameObject.Find ("shape").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
		GameObject.Find ("cut-pieces_02").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
		GameObject.Find ("cut-pieces_03").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
		GameObject.Find ("cut-pieces_04").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
		GameObject.Find ("cut-pieces_05").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
		// A tool value other than 1 or 2 turns on neither tool set, leaving them as the scene has
		// them.
		if (GameManager.Instance.tool == 1) {
			GameObject.Find ("machine").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("laser_btn").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("laser_btn").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("laser_btn").GetComponent<Animator> ().enabled = true;
		
		} else if (GameManager.Instance.tool == 2) {
			GameObject.Find ("sessior").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("sessior_btn").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("sessior_btn").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("sessior_btn").GetComponent<Animator> ().enabled = true;
		}
	}
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Starts the laser: sound, particles, green_light and spark become visible, and cutting_tool
	/// animates.
	/// </summary>
	void laser_on ()
	{ 
		
		torvatro.Config.play_sound ("laser_s", 1); //laser sound active
		torvatro.Config.action_particle ("laser_part", 1); //laser partical active << param 1 >> paticle object << param 2 >> bool
		GameObject.Find ("laser_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("green_light").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("spark").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("cutting_tool").GetComponent<Animator> ().enabled = true;
		// The button's Animator is stopped and the button drawn at half alpha to mark the tool as
		// running. laser_off restores both.
		GameObject.Find ("laser_btn").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("laser_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
	}
	
	/// <summary>
	/// Undoes every step of laser_on, returning the button to full opacity with its Animator
	/// running.
	/// </summary>
	void laser_off ()
	{
		torvatro.Config.play_sound ("laser_s", 0); 
		torvatro.Config.action_particle ("laser_part", 0);
		GameObject.Find ("laser_s").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("green_light").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("spark").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("cutting_tool").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("laser_btn").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("laser_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
	}

	/// <summary>
	/// Unlike laser_on, this animates the sessior sprite itself and shows no green_light or spark.
	/// </summary>
	void sessior_on ()
	{ 
		
		torvatro.Config.play_sound ("sessior_s", 1); //sessior sound active
		torvatro.Config.action_particle ("sessior_part", 1); //sessior partical active << param 1 >> paticle object << param 2 >> bool
		GameObject.Find ("sessior_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("sessior").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("cutting_tool").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("sessior_btn").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("sessior_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
	}
	
	/// <summary>
	/// Undoes every step of sessior_on, including stopping the sessior Animator.
	/// </summary>
	void sessior_off ()
	{
		torvatro.Config.play_sound ("sessior_s", 0); //sessior sound deactive
		torvatro.Config.action_particle ("sessior_part", 0); //sessior partical deactive << param 1 >> paticle object << param 2 >> bool
		GameObject.Find ("sessior_s").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("sessior").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("cutting_tool").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("sessior_btn").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("sessior_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
	}
}
