/*
 * On start, removes the object named bg_sound, requests a bottom banner through DorbeVan, and
 * snaps the chosen shirt and pent objects into fixed local poses based on the GameManager
 * selections. The home button destroys those same objects, calls DorbeVan.ShowUnityAd, resets both
 * selections to zero and loads LoadingScene with SceneNumber set to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class diwali_scene : MonoBehaviour
{
	private void Start()
	{
		// An object marked DontDestroyOnLoad would carry into this scene, so the one named
		// bg_sound is removed explicitly.
		Destroy(GameObject.Find("bg_sound"));
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		// With time 0 each iTween call completes at once, so the elastic ease has no visible
		// effect; shirt values other than 1 or 2 leave final_dress where the scene placed it.
		if (GameManager.Instance.shirt == 1)
		{
			iTween.MoveTo(GameObject.Find("final_dress"), iTween.Hash(new object[]
			{
				"x",
				1.32f,
				"y",
				-0.39f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.RotateTo(GameObject.Find("final_dress"), iTween.Hash(new object[]
			{
				"z",
				-87.9f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.ScaleTo(GameObject.Find("final_dress"), iTween.Hash(new object[]
			{
				"x",
				0.5628f,
				"y",
				0.56861f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
		}
		// Shirt 2 uses the same rotation but a different position and a three-axis scale that
		// includes z.
		if (GameManager.Instance.shirt == 2)
		{
			iTween.MoveTo(GameObject.Find("final_dress"), iTween.Hash(new object[]
			{
				"x",
				1.33f,
				"y",
				0.51f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.RotateTo(GameObject.Find("final_dress"), iTween.Hash(new object[]
			{
				"z",
				-87.9f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.ScaleTo(GameObject.Find("final_dress"), iTween.Hash(new object[]
			{
				"x",
				0.38568f,
				"y",
				0.49428f,
				"z",
				0.71197f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
		}
		// Pent 1 and pent 2 apply identical poses and differ only in which object, garaha or
		// sharah1, is moved.
		if (GameManager.Instance.pent == 1)
		{
			iTween.MoveTo(GameObject.Find("garaha"), iTween.Hash(new object[]
			{
				"x",
				1.7f,
				"y",
				-1.43f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.RotateTo(GameObject.Find("garaha"), iTween.Hash(new object[]
			{
				"z",
				-87.38f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.ScaleTo(GameObject.Find("garaha"), iTween.Hash(new object[]
			{
				"x",
				0.3f,
				"y",
				0.5f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
		}
		if (GameManager.Instance.pent == 2)
		{
			iTween.MoveTo(GameObject.Find("sharah1"), iTween.Hash(new object[]
			{
				"x",
				1.7f,
				"y",
				-1.43f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.RotateTo(GameObject.Find("sharah1"), iTween.Hash(new object[]
			{
				"z",
				-87.38f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
			iTween.ScaleTo(GameObject.Find("sharah1"), iTween.Hash(new object[]
			{
				"x",
				0.3f,
				"y",
				0.5f,
				"islocal",
				true,
				"time",
				0f,
				"easeType",
				iTween.EaseType.easeInOutElastic
			}));
		}
	}

	private void Update()
	{
	}

	/// <summary>
	/// Destroys the selected clothing objects before leaving and clears both selections, so the
	/// next visit starts with shirt and pent at 0.
	/// </summary>
	public void homebtn()
	{
		// Both shirt values map to the same object, so either one destroys final_dress.
		if (GameManager.Instance.shirt == 1)
		{
			Destroy(GameObject.Find("final_dress"));
		}
		if (GameManager.Instance.shirt == 2)
		{
			Destroy(GameObject.Find("final_dress"));
		}
		if (GameManager.Instance.pent == 1)
		{
			Destroy(GameObject.Find("garaha"));
		}
		if (GameManager.Instance.pent == 2)
		{
			Destroy(GameObject.Find("sharah1"));
		}
		DorbeVan.ShowUnityAd();
		GameManager.Instance.shirt = 0;
		GameManager.Instance.pent = 0;
		// Set before the load so the static value is already in place when LoadingScene runs.
		LoadingScene.SceneNumber = 0;
		Application.LoadLevel("LoadingScene");
	}
}
