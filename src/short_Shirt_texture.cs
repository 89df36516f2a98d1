/*
 * Handles the decoration step for the short shirt. Awake tints the shirt with the stored cloth
 * colour and activates the colour dot that matches the thread picked in the stitching scene. The
 * three panel methods raise one of panel_1, panel_2 or panel_3 to y -1.39 and drop the other two
 * to -3.35, so one option panel is up at a time. Each change method takes an index into its
 * serialized sprite array and shows that sprite on neck_1, fril_1 or texture_1, with a particle
 * and a click sound. next_scene carries final_dress through the load and sends LoadingScene to
 * scene 11.
 */
using UnityEngine;

public class short_Shirt_texture : MonoBehaviour {
	[SerializeField]
	private Sprite[] neck;
	[SerializeField]
	private Sprite[] fril;
	[SerializeField]
	private Sprite[] texture;
	public GameObject[] color_dots;

	// Use this for initialization
	
	void  Awake (){
		GameObject.Find("short_shirt").GetComponent<SpriteRenderer>().color = GameManager.Instance.cloth_color_;
		// nalki_selection is the 0-based value that stiching_scene.nalki_button stores as num-1.
		// For example, thread button 3 stores 2 and activates color_dots[2], so the value must be
		// below color_dots.Length.
		color_dots[GameManager.Instance.nalki_selection].SetActive(true); 
	}
	void  Start (){
	
	}
	
	//  Update is called once per frame
	void  Update (){
	
	}
	void  neck_panel_come (){
		// The panels share x and spring easing; only y differs, with -1.39 for the shown panel and
		// -3.35 for the hidden ones.
		iTween.MoveTo(GameObject.Find("panel_1"),iTween.Hash("x",0.05f,"y",-1.39f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("panel_2"),iTween.Hash("x",0.05f,"y",-3.35f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("panel_3"),iTween.Hash("x",0.05f,"y",-3.35f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
	}
	void  fril_come (){
		iTween.MoveTo(GameObject.Find("panel_1"),iTween.Hash("x",0.05f,"y",-3.35f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("panel_3"),iTween.Hash("x",0.05f,"y",-3.35f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("panel_2"),iTween.Hash("x",0.05f,"y",-1.39f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
	}
	void  texture_come (){
		iTween.MoveTo(GameObject.Find("panel_3"),iTween.Hash("x",0.05f,"y",-1.39f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("panel_2"),iTween.Hash("x",0.05f,"y",-3.35f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("panel_1"),iTween.Hash("x",0.05f,"y",-3.35f,"islocal",true,"time",1f,"easeType",iTween.EaseType.spring));
	}
	public void  neck_lence_change ( int num  ){
		torvatro.Config.action_particle("hit_1",1);
		torvatro.Config.play_sound("click_1",1);
		// The renderer is enabled before the sprite is set, so a hidden placeholder appears on the
		// first pick.
		GameObject.Find("neck_1").GetComponent<SpriteRenderer>().enabled =true;
		// num is used directly as a 0-based index, so callers must pass 0 to neck.Length-1.
		GameObject.Find("neck_1").GetComponent<SpriteRenderer>().sprite = neck[num];
		
	}
	public void  fril_change ( int num  ){
		torvatro.Config.action_particle("hit_3",1);
		torvatro.Config.play_sound("click_1",1);
		GameObject.Find("fril_1").GetComponent<SpriteRenderer>().enabled =true;
		// Same pattern as the neck method, with its own particle effect "hit_3" and the fril
		// array.
		GameObject.Find("fril_1").GetComponent<SpriteRenderer>().sprite = fril[num];
	}
	public void  texture_change ( int num  ){
		torvatro.Config.action_particle("hit_2",1);
		torvatro.Config.play_sound("click_1",1);
		GameObject.Find("texture_1").GetComponent<SpriteRenderer>().enabled =true;
		GameObject.Find("texture_1").GetComponent<SpriteRenderer>().sprite = texture[num];
	}
	void  next_scene (){
		
		// DontDestroyOnLoad keeps final_dress, with the sprites chosen here, alive through the
		// scene change.
		DontDestroyOnLoad(GameObject.Find("final_dress"));
		// A time of 0 places final_dress at local x 8.39 at once rather than animating it.
		iTween.MoveTo(GameObject.Find("final_dress"),iTween.Hash("x",8.39f,"islocal",true,"time",0f,"easeType",iTween.EaseType.spring));
		
		// The static SceneNumber is set before LoadLevel so it is already in place when
		// LoadingScene starts.
		LoadingScene.SceneNumber  =11 ;
		Application.LoadLevel("LoadingScene");
		
	}
}
