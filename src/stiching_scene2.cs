/*
 * Runs a garment-stitching screen that picks the "garaha" or "sharah1" object from
 * GameManager.Instance.pent (1 or 2) and tints it with kapra_color. Start slides the thread button
 * in. thread_come hides that button and brings "cd" in, and nalki_button applies a chosen thread
 * sprite and colour. move_down sends "cd" away and arms the "scroll_on" button and hand hint,
 * machine_start reveals the garment and runs the needle, and next_loaded carries the garment into
 * LoadingScene, with GameManager holding the shared state throughout.
 */
using UnityEngine;
using System.Collections;

public class stiching_scene2 : MonoBehaviour {
	[SerializeField]
	Sprite[] nalki;
	[SerializeField]
	Color32[] dhaga_color;
	// Use this for initialization
	IEnumerator Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.MiddleCenter);
		// Selection starts at the first thread, so index 0 stands unless a thread button changes
		// it.
		GameManager.Instance.nalki_selection = 0;
		// Only pent values 1 and 2 are handled; any other value leaves both garment objects as
		// they are.
		if (GameManager.Instance.pent == 1) {
			GameObject.Find("garaha").SetActive(true);
			GameObject.Find("garaha").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
			GameObject.Find("sharah1").SetActive(false);
		}
		if (GameManager.Instance.pent == 2) {
			GameObject.Find("sharah1").SetActive(true);
			GameObject.Find("sharah1").GetComponent<SpriteRenderer>().color = GameManager.Instance.kapra_color;
			GameObject.Find("garaha").SetActive(false);
		}
		// The half-second wait delays the button's entrance; the elastic ease makes it overshoot
		// before settling at local (3.14, 0.93).
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("thread_btn"), iTween.Hash ("x", 3.14f, "y", 0.93f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1f);
	}
	// Update is called once per frame
	void Update () {
		
	}
	void thread_come()
	{
		torvatro.Config.action_particle("hit_2",1);
		GameObject.Find ("thread_btn").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("thread_btn").GetComponent<tk2dButton> ().enabled=false;
		iTween.MoveTo (GameObject.Find ("cd"), iTween.Hash ("x", 3.21f, "y", -1.75f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.easeInOutElastic));
	}
	void nalki_button(int num)
	{
      torvatro.Config.action_particle("hit_1",1);
	  // num is 1-based: button 1 uses nalki[0] and dhaga_color[0] and stores selection 0, while
	  // num 0 or past the array length throws.
	  GameObject.Find("nalki_dhaga").GetComponent<SpriteRenderer>().sprite = nalki[num -1];
	  GameObject.Find("dhaga").GetComponent<SpriteRenderer>().color = dhaga_color[num - 1];
	  GameManager.Instance.nalki_selection = num-1;
		// The shirt and pent checks are independent, so one press can recolour both dot sets;
		// loops are inclusive, e.g. shirt 1 tints 95 dots, "dot (0)" to "dot (94)".
		if (GameManager.Instance.shirt == 1) {
			for( int i = 0 ; i <= 94; i++ )
			{
			GameObject.Find("dot (" + i + ")").GetComponent<SpriteRenderer>().color = dhaga_color[num - 1];
			}
		}
		if (GameManager.Instance.shirt == 2) {
			for(int i = 0 ; i <= 264 ; i++)
			{
				GameObject.Find("dot_0 (" + i + ")").GetComponent<SpriteRenderer>().color = dhaga_color[num - 1];
			}

		}
		// These dot names have no space before the bracket; pent 1 covers 141 dots and pent 2
		// covers 168.
		if (GameManager.Instance.pent == 1) {
			for( int i = 0 ; i <= 140; i++ )
			{
				GameObject.Find("dot_2(" + i + ")").GetComponent<SpriteRenderer>().color = dhaga_color[num - 1];
			}
		}
		if (GameManager.Instance.pent == 2) {
			for (int i = 0; i <= 167 ; i++)
			{
				GameObject.Find("dot_2(" + i + ")").GetComponent<SpriteRenderer>().color = dhaga_color[num - 1];
			}
		}
	}
	IEnumerator move_down()
	{
		iTween.MoveTo (GameObject.Find ("cd"), iTween.Hash ("x", 6.53f, "y", -4.53f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.easeInOutElastic));
		// The hand and scroll button are enabled one second into the two-second move, before "cd"
		// has arrived.
		yield return new WaitForSeconds (1f);
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("scroll_on").GetComponent<tk2dButton> ().enabled = true;
	}
	IEnumerator machine_start()
	{
		if (GameManager.Instance.pent == 1) {
			GameObject.Find("garaha").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("garaha").GetComponent<BoxCollider>().enabled = true;
		}
		if (GameManager.Instance.pent == 2) {
			GameObject.Find("sharah1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("sharah1").GetComponent<BoxCollider>().enabled = true;
		}
		// Disabling the scroll button here means further taps on it have no effect once the
		// machine is starting.
		GameObject.Find ("scroll_on").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("hand").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("scroll_on"), iTween.Hash ("x", -0.134f, "y", 0f, "islocal", true, "time", 0.3f, "easeType", iTween.EaseType.linear));
		torvatro.Config.play_sound("machine_s",1);
		GameObject.Find ("lower-part").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("needle").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("off-bar").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("green-bar").GetComponent<SpriteRenderer> ().enabled = true;

	}
	IEnumerator next_loaded()
	{
		if (GameManager.Instance.pent == 1) {
			// DontDestroyOnLoad keeps the garment, with its tint, alive through the scene change.
			DontDestroyOnLoad (GameObject.Find ("garaha"));
			yield return new WaitForSeconds (0.2f);
			// SceneNumber is set before the load call so the value is already in place when
			// LoadingScene runs.
			LoadingScene.SceneNumber = 21;
			Application.LoadLevel ("LoadingScene");
			// With zero time the kept garment jumps straight to local x 8.39.
			iTween.MoveTo (GameObject.Find ("garaha"), iTween.Hash ("x", 8.39f, "y", 0f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
		}
			else if (GameManager.Instance.pent == 2) {
				DontDestroyOnLoad (GameObject.Find ("sharah1"));
				yield return new WaitForSeconds (0.2f);
				LoadingScene.SceneNumber = 21;
				Application.LoadLevel ("LoadingScene");
				iTween.MoveTo (GameObject.Find ("sharah1"), iTween.Hash ("x", 8.39f, "y", 0f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
			}
	}


}
