/*
 * Same tool choice as cutting_tool_selection, but it only looks at pent: laser_machine stores tool
 * 1, sessior stores tool 2, and pent 1 or 2 sends LoadingScene to scene 15 or 18.
 */
using UnityEngine;

public class cutting_tool_selection2 : MonoBehaviour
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
		// Any other pent value leaves tool untouched and loads no scene.
		if (GameManager.Instance.pent == 1) {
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
		if (GameManager.Instance.pent == 1) {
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
