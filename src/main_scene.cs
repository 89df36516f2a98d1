/*
 * Title screen: shows the banner on the right, starts play by loading scene 1 through
 * LoadingScene, and opens store pages for rating and more games.
 */
using UnityEngine;
using torvatro;

public class main_scene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	     DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Right);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	private void play_fun()
	{
	 	Config.action_particle("hit_1",1); LoadingScene.SceneNumber = 1;Application.LoadLevel ("LoadingScene");
	}
	
	private void rate_us_fun()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tailorgame");
	}
	
	private void more_games_fun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}
