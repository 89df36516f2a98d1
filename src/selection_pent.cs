/*
 * Shows two selection panels one at a time and turns a choice into a scene change. move_next and
 * move_back share the index field: each slides the current panel out with iTween, moves the
 * neighbouring panel to the centre, and switches the next_btn and back_btn tk2dButtons on or off,
 * using alpha 0.5 to mark a disabled one. garaha_select and sharaha_select start the hit_1
 * particle and store 1 or 2 in GameManager.Instance.pent. After half a second they set
 * LoadingScene.SceneNumber to 14 or 17 and load the LoadingScene scene.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class selection_pent : MonoBehaviour {
 
	/// <summary>
	/// Position in selection of the panel now centred. It starts at 0 and only move_next and
	/// move_back change it, so it must stay within the array's bounds.
	/// </summary>
	int index;
	public GameObject[] selection;
	// Use this for initialization
	void Start () {
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void move_next()
	{
		// The outgoing panel goes left to local x -7.31, and the panel at the new index comes in
		// to local x 0.1. Both 0.5 s tweens run at the same time.
		iTween.MoveTo(selection[index],iTween.Hash("x",-7.31f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		index++;
		iTween.MoveTo(selection[index],iTween.Hash("x",0.1f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		// With two panels, index 1 is the last one, so next is disabled and dimmed while back is
		// re-enabled at full opacity.
		if(index==1)
		{
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		if(index<=0)
		{
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
	
	}

	void move_back()
	{
		// The current panel leaves to the right (x 6.02) before index drops. The previous panel is
		// only moved back to x 0 at the end, after the buttons are updated.
		iTween.MoveTo(selection[index],iTween.Hash("x",6.02f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		index--;
		if(index==0)
		{
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		if(index<=0)
		{
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		iTween.MoveTo(selection[index],iTween.Hash("x",0f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
	}

	IEnumerator garaha_select()
	{
		Config.action_particle("hit_1",1);
		GameManager.Instance.pent = 1;
		// pent is written before the wait, so it is already set when the scene load is requested.
		// The 0.5 s delay gives the hit_1 particle time to show.
		yield return new WaitForSeconds(0.5f);
		Debug.Log("pent"+GameManager.Instance.pent);
		LoadingScene.SceneNumber=14;
				Application.LoadLevel("LoadingScene");
	}
	
	IEnumerator sharaha_select()
	{
		Config.action_particle("hit_1",1);
		GameManager.Instance.pent = 2;
		yield return new WaitForSeconds(0.5f);
		
		Debug.Log("pent"+GameManager.Instance.pent);
		LoadingScene.SceneNumber=17;
				Application.LoadLevel("LoadingScene");
	}
}
