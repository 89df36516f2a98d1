/*
 * Lets the player step through six selection panels and pick one by number. next_thread and
 * previous_thread share the index field: they slide panels in and out with iTween and enable or
 * dim next_btn and back_btn at either end. btn_fun stores the chosen number in
 * GameManager.Instance.count and requests scene 2 through the LoadingScene scene. It also copies
 * the matching cloth_color entry into GameManager.Instance.cloth_color_.
 */
using UnityEngine;
using torvatro;

public class selection_scene : MonoBehaviour {

	int index;
	public GameObject[] selection;
//top cloth colore 	//bottom cloth colore 
	[SerializeField] Color32[] cloth_color;


	// Use this for initialization
	void Start () {
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	/// <summary>
	/// val is 1-based, so val 3 picks cloth_color[2], and the array needs at least val entries. The
	/// colour is assigned after Application.LoadLevel returns, within the same call.
	/// </summary>
	public void btn_fun(int val){
		Debug.Log(val);
		GameManager.Instance.count =val;
		LoadingScene.SceneNumber=2;
		Application.LoadLevel("LoadingScene");
		GameManager.Instance.cloth_color_=cloth_color[val-1];
	}

	void next_thread()
	{
		iTween.MoveTo(selection[index],iTween.Hash("x",-7.31f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		index++;
		iTween.MoveTo(selection[index],iTween.Hash("x",0f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		// Index 5 is the sixth and last panel, so next is disabled and dimmed. back is enabled but
		// keeps its current tint.
		if(index==5)
		{
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=true;
		}
		// After a forward step, index is at least 1, so this covers 1 to 4 and restores back at
		// full opacity.
		if(index<=4)
		{
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}

	}
	
	void previous_thread()
	{
		iTween.MoveTo(selection[index],iTween.Hash("x",6.02f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		index--;
		if(index==0)
		{
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		// A step back from any panel up to the sixth leaves index at 4 or less, so next is
		// restored here. At index 0 this repeats what the block above did.
		if(index<=4)
		{
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		iTween.MoveTo(selection[index],iTween.Hash("x",0f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
	}
}
