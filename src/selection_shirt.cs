/*
 * Chooses a shirt type and routes to the scene for it. move_next and move_back slide between two
 * panels, keyed by the shared index, and toggle next_btn and back_btn. Four coroutines each write
 * a code from 1 to 4 into GameManager.Instance.shirt, then load LoadingScene with scenes 4, 8, 14
 * or 17. Codes 1 and 2 first play the hit_1 particle and wait 0.5 s; codes 3 and 4 skip the
 * particle and wait only 0.1 s.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class selection_shirt : MonoBehaviour {

	/// <summary>
	/// Index of the centred panel in selection. With two panels it only takes the values 0 and 1.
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
		iTween.MoveTo(selection[index],iTween.Hash("x",-7.31f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		index++;
		// The new panel settles at local x 0.1, while move_back re-centres at x 0, so the first
		// panel's final spot depends on which way it arrived.
		iTween.MoveTo(selection[index],iTween.Hash("x",0.1f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		// Reaching index 1 means the second and last panel, so next is dimmed and disabled and
		// back is restored.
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
		// Exit to the right at x 6.02 happens before the decrement. The tween at the end then
		// brings the panel at the lower index to x 0.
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

	IEnumerator short_shirt_select()
	{
		// when short tee shirt is selected
		Config.action_particle("hit_1",1);
		GameManager.Instance.shirt = 1;
		// shirt is already set before this wait, so whatever happens during it sees the new value.
		yield return new WaitForSeconds(0.5f);
		LoadingScene.SceneNumber=4;
		Application.LoadLevel("LoadingScene");
	}
	
	IEnumerator long_shirt_select()
	{
		// when long tease shirt is selected
		Config.action_particle("hit_1",1);
		GameManager.Instance.shirt = 2;
		yield return new WaitForSeconds(0.5f);
		LoadingScene.SceneNumber=8;
		Application.LoadLevel("LoadingScene");
	}
	
	IEnumerator garaha_select()
	{
		GameManager.Instance.shirt = 3;
		// The shorter 0.1 s wait, with no particle, makes these two choices switch scenes almost
		// at once.
		yield return new WaitForSeconds(0.1f);
		LoadingScene.SceneNumber=14;
		Application.LoadLevel("LoadingScene");
	}
	
	IEnumerator sharaha_select()
	{
		GameManager.Instance.shirt = 4;
		yield return new WaitForSeconds(0.1f);
		LoadingScene.SceneNumber=17;
		Application.LoadLevel("LoadingScene");
	}
}
