/*
 * Pressing Escape destroys the object named bg_sound, then asynchronously loads goToScene,
 * replacing all open scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour 
{
     public string goToScene;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	    // GetKeyDown fires once per press.
	    if (Input.GetKeyDown(KeyCode.Escape))
        {
            Destroy(GameObject.Find("bg_sound"));
            SceneManager.LoadSceneAsync(goToScene, LoadSceneMode.Single);
        }
	}
}
