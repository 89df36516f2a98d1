/*
 * Drives a shirt dress-up screen. Awake tints shirt-1 with cloth_color_ and activates the
 * color_dots entry at nalki_selection. The three panel methods raise one of panel_1, panel_2 and
 * panel_3 to y -1.39 with a spring ease and drop the other two to -3.35, so one option panel shows
 * at a time. The change methods use an index into a serialized sprite array to show and set a
 * part's sprite, with a particle and click. next_load carries final_dress into scene 11.
 */
using UnityEngine;
 

public class long_Shirt_texture : MonoBehaviour
{
	[SerializeField]
	private Sprite[] neck;
	[SerializeField]
	private Sprite[] fril;
	[SerializeField]
	private Sprite[] arm_lence;
	[SerializeField]
	private Sprite[] texture;
	public GameObject[] color_dots;
	// Use this for initialization
	void Awake ()
	{
		GameObject.Find ("shirt-1").GetComponent<SpriteRenderer> ().color = GameManager.Instance.cloth_color_;
		// nalki_selection must be a valid index into color_dots, or the array access throws and no
		// dot is activated.
		color_dots [GameManager.Instance.nalki_selection].SetActive (true);
	}

	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void neck_panel_come ()
	{
		iTween.MoveTo (GameObject.Find ("panel_1"), iTween.Hash ("x", 0.05f, "y", -1.39f, "islocal", true, 
			"time", 1f, "easeType", iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("panel_2"), iTween.Hash ("x", 0.05f, "y", -3.35f, "islocal", true,
			"time", 1f, "easeType", iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("panel_3"), iTween.Hash ("x", 0.05f, "y", -3.35f, "islocal", true,
			"time", 1f, "easeType", iTween.EaseType.spring));
	}

	void fril_come ()
	{
		iTween.MoveTo (GameObject.Find ("panel_1"), iTween.Hash ("x", 0.05f, "y", -3.35f, "islocal", true, 
			"time", 1f, "easeType", iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("panel_2"), iTween.Hash ("x", 0.05f, "y", -1.39f, "islocal", true,
			"time", 1f, "easeType", iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("panel_3"), iTween.Hash ("x", 0.05f, "y", -3.35f, "islocal", true,
			"time", 1f, "easeType", iTween.EaseType.spring));
	}

	void texture_come ()
	{
		iTween.MoveTo (GameObject.Find ("panel_3"), iTween.Hash ("x", 0.05f, "y", -1.39f, "islocal", true, 
			"time", 1f, "easeType", iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("panel_1"), iTween.Hash ("x", 0.05f, "y", -3.35f, "islocal", true,
			"time", 1f, "easeType", iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("panel_2"), iTween.Hash ("x", 0.05f, "y", -3.35f, "islocal", true,
			"time", 1f, "easeType", iTween.EaseType.spring));
	}

	/// <summary>
	/// The renderer is enabled before neck[num] is read, so an out-of-range num throws with neck_1
	/// already visible.
	/// </summary>
	public void neck_lence_change (int num)
	{
		torvatro.Config.action_particle ("hit_1", 1);
		torvatro.Config.play_sound ("click_1", 1);
		GameObject.Find ("neck_1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("neck_1").GetComponent<SpriteRenderer> ().sprite = neck [num];
	}

	/// <summary>
	/// One index picks the fril sprite and the arm_lence sprite for both arms. fril and arm_lence
	/// therefore need matching lengths and order. Example: num 2 uses fril[2] and arm_lence[2].
	/// </summary>
	public void fril_change (int num)
	{
		torvatro.Config.action_particle ("hit_3", 1);
		torvatro.Config.play_sound ("click_1", 1);
		GameObject.Find ("fril_1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("fril_1").GetComponent<SpriteRenderer> ().sprite = fril [num];
		GameObject.Find ("left_arm_lence").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("right_arm_lence").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("left_arm_lence").GetComponent<SpriteRenderer> ().sprite = arm_lence [num];
		GameObject.Find ("right_arm_lence").GetComponent<SpriteRenderer> ().sprite = arm_lence [num];
	} 

	public void texture_change (int num)
	{
		torvatro.Config.action_particle ("hit_2", 1);
		torvatro.Config.play_sound ("click_1", 1);
		GameObject.Find ("texture_1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("texture_1").GetComponent<SpriteRenderer>().sprite=texture[num];
	} 

	void next_load ()
	{
		// final_dress is marked to survive the load before it is moved, so the dress assembled
		// here is carried into the next scene.
		DontDestroyOnLoad (GameObject.Find ("final_dress"));
		// A zero-time tween shifts final_dress to local x 8.39 without animating.
		iTween.MoveTo (GameObject.Find ("final_dress"), iTween.Hash ("x", 8.39f, "islocal", true, 
			"time", 0f, "easeType", iTween.EaseType.spring));
		LoadingScene.SceneNumber = 11;
		Application.LoadLevel ("LoadingScene");
	}

}
