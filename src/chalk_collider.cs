using UnityEngine;

/// <summary>
/// Counts chalk dots touched and, once the count reaches 104, closes the scene and loads scene 20.
/// </summary>
public class chalk_collider : MonoBehaviour
{
	public int count=0;
	bool stop =false;
	
	// Update is called once per frame
	void Update ()
	{
		// The stop flag keeps this block to one run, so the tween and the scene load are not
		// started every frame while count stays at 104 or more.
		if (count >= 104 && !stop) {

			torvatro.Config.play_sound ("click_s", 1);
			torvatro.Config.action_particle ("spiral_part", 1);
			stop = true;
			GameObject.Find ("chalk_btn").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("chalk_btn").GetComponent<tk2dButton> ().enabled = false;
			// load_next is named as a string, so renaming it stops the scene load with no compile
			// error.
			iTween.MoveTo (GameObject.Find ("chalk_obj"), iTween.Hash ("x", 0f, "y", 2.73f, "islocal", true, 
				"time", 1.5f, "easeType", iTween.EaseType.linear, "OnComplete","load_next", "onCompleteTarget", this.gameObject));
			GameObject.Find ("chalk_btn").GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	void load_next()
	{
		LoadingScene.SceneNumber = 20;
		Application.LoadLevel ("LoadingScene");
	}

	void OnTriggerEnter(Collider col)
	{
		if (transform.name == "chalk") {
			if(col.gameObject.transform.tag =="dotss")
			{
				// A dot hit again counts again, so 104 is a number of touches, not of distinct
				// dots.
				count++;
				Debug.Log("count"+count);

				col.gameObject.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			}
		}
	}
}
