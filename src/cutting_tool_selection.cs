/*
 * Stores the chosen cutting tool in GameManager.Instance.tool (1 from laser_machine, 2 from
 * sessior), then loads LoadingScene with a target scene number picked from the garment state in
 * GameManager.
 */
using UnityEngine;

public class cutting_tool_selection : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void laser_machine()
	{
		// shirt is tested before pent, so a shirt of 1 or 2 decides the scene even when pent is
		// also set. If neither field holds 1 or 2, tool stays unchanged and nothing loads.
		// Example: shirt 0 and pent 2 give SceneNumber 18.
		if (GameManager.Instance.shirt == 1) {
			GameManager.Instance.tool=1;
			// tool is set before the load because garaha_cutting_scene.Start reads it to decide
			// which tool to show.
			LoadingScene.SceneNumber = 5;
			Application.LoadLevel ("LoadingScene");
		}

		else if (GameManager.Instance.shirt == 2) {
			GameManager.Instance.tool=1;
			LoadingScene.SceneNumber = 9;
			Application.LoadLevel ("LoadingScene");
		}

		else if (GameManager.Instance.pent == 1) {
			GameManager.Instance.tool=1;
			LoadingScene.SceneNumber = 15;
			Application.LoadLevel ("LoadingScene");
		}

		else if (GameManager.Instance.pent == 2) {
			GameManager.Instance.tool=1;
			LoadingScene.SceneNumber = 18;
			Application.LoadLevel ("LoadingScene");
		}
	}

	void sessior()
	{
		// Same scene choice as laser_machine, but it records tool 2.
		if (GameManager.Instance.shirt == 1) {
			GameManager.Instance.tool=2;
			LoadingScene.SceneNumber = 5;
			Application.LoadLevel ("LoadingScene");
		}
		
		else if (GameManager.Instance.shirt == 2) {
			GameManager.Instance.tool=2;
			LoadingScene.SceneNumber = 9;
			Application.LoadLevel ("LoadingScene");
		}
		
		else if (GameManager.Instance.pent == 1) {
			GameManager.Instance.tool=2;
			LoadingScene.SceneNumber = 15;
			Application.LoadLevel ("LoadingScene");
		}
		
		else if (GameManager.Instance.pent == 2) {
			GameManager.Instance.tool=2;
			LoadingScene.SceneNumber = 18;
			Application.LoadLevel ("LoadingScene");
		}
	}
}
