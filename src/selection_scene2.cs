/*
 * Same six-panel picker as the cloth scene, but the choice feeds a different step. next_thread and
 * previous_thread slide panels with iTween around the shared index and gate next_btn and back_btn
 * at index 5 and index 0. btn_fun records the picked number in GameManager.Instance.count, asks
 * LoadingScene for scene 12, and stores the matching colour in GameManager.Instance.kapra_color.
 */
using UnityEngine;
using torvatro;

public class selection_scene2 : MonoBehaviour {
	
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
	/// Worked case: val 6 sets count to 6, SceneNumber to 12 and kapra_color to cloth_color[5]. A
	/// val of 0 would read index -1 and throw.
	/// </summary>
	public void btn_fun(int val){
		Debug.Log(val);
		GameManager.Instance.count =val;
		LoadingScene.SceneNumber=12;
		Application.LoadLevel("LoadingScene");
		GameManager.Instance.kapra_color=cloth_color[val-1];
	}
	
	void next_thread()
	{
		// Old panel exits left to x -7.31 and the new one is centred at x 0. There is no upper
		// check here, so callers must not step past the sixth panel.
		iTween.MoveTo(selection[index],iTween.Hash("x",-7.31f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		index++;
		iTween.MoveTo(selection[index],iTween.Hash("x",0f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		if(index==5)
		{
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=true;
		}
		if(index<=4)
		{
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		
	}
	
	void previous_thread()
	{
		// The panel exits right to x 6.02. The earlier panel is re-centred only after index is
		// decremented and the buttons are set.
		iTween.MoveTo(selection[index],iTween.Hash("x",6.02f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
		index--;
		if(index==0)
		{
			GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		if(index<=4)
		{
			GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		}
		iTween.MoveTo(selection[index],iTween.Hash("x",0f,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.easeInElastic));
	}
}
