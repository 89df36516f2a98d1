/*
 * Sets up the cloth-cutting scene and drives its two cutting tools. Start tints the cloth and its
 * four pieces with GameManager.Instance.kapra_color and reads GameManager.Instance.tool. A value
 * of 1 reveals the machine and laser_btn, 2 reveals sessior and sessior_btn, and any other value
 * reveals neither. sessior_on/sessior_off and lasser_on/lasser_off are matched pairs: each pair
 * starts or stops its own sound, particle and the cutting_tool animator, and switches its button
 * between animated and dimmed.
 */
using UnityEngine;
using torvatro;

public class sharaha_cutting_scene : MonoBehaviour {

	public static sharaha_cutting_scene instance;


	// Use this for initialization
	void Start () {
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT);
		// The cut pieces get the same colour as sharah1, so they match the cloth they are cut
		// from.
		GameObject.Find("sharah1").GetComponent<SpriteRenderer>().color=GameManager.Instance.kapra_color;
		GameObject.Find("cut-pieces_02").GetComponent<SpriteRenderer>().color=GameManager.Instance.kapra_color;
		GameObject.Find("cut-pieces_03").GetComponent<SpriteRenderer>().color=GameManager.Instance.kapra_color;
		GameObject.Find("cut-pieces_04").GetComponent<SpriteRenderer>().color=GameManager.Instance.kapra_color;
		GameObject.Find("cut-pieces_05").GetComponent<SpriteRenderer>().color=GameManager.Instance.kapra_color;

		// Only one tool is revealed and made clickable, so just one on/off pair can be reached
		// from its button.
		if(GameManager.Instance.tool == 1)
		{
			GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("laser_btn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("laser_btn").GetComponent<Animator>().enabled = true;
		}
		else if(GameManager.Instance.tool == 2)
		{
			GameObject.Find("sessior").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("sessior_btn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("sessior_btn").GetComponent<Animator>().enabled = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The button's animation stops and its alpha drops to 0.5 while the tool runs. sessior_off
	/// undoes each of these changes.
	/// </summary>
	void sessior_on()
	{
		Config.play_sound("sessior_s",1);
		Config.action_particle("sessior_part",1);
		GameObject.Find("sessior").GetComponent<Animator>().enabled = true;
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled = true;
		GameObject.Find("sessior_btn").GetComponent<Animator>().enabled = false;
		GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
	}

	/// <summary>
	/// Reverses sessior_on step for step. Running it while the tool is off only repeats the resting
	/// state.
	/// </summary>
	void sessior_off()
	{
		Config.play_sound("sessior_s",0);
		Config.action_particle("sessior_part",0);
		GameObject.Find("sessior").GetComponent<Animator>().enabled = false;
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled = false;
		GameObject.Find("sessior_btn").GetComponent<Animator>().enabled = true;
		GameObject.Find("sessior_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
	}

	/// <summary>
	/// Along with sound and particle, the laser shows green_light and spark as sprites rather than
	/// running an animator on the machine.
	/// </summary>
	void lasser_on()
	{
		Config.play_sound("laser_s",1);
		Config.action_particle("laser_part",1);
		GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("spark").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled = true;
		GameObject.Find("laser_btn").GetComponent<Animator>().enabled = false;
		GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
	}

	/// <summary>
	/// Hides green_light and spark again and stops cutting_tool's animator, so the tool stops
	/// moving until lasser_on runs again.
	/// </summary>
	void lasser_off()
	{
		Config.play_sound("laser_s",0);
		Config.action_particle("laser_part",0);
		GameObject.Find("green_light").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("spark").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("cutting_tool").GetComponent<Animator>().enabled = false;
		GameObject.Find("laser_btn").GetComponent<Animator>().enabled = true;
		GameObject.Find("laser_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
	}
}
