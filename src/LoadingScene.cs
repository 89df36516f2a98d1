using UnityEngine;

/// <summary>
/// Script of the "LoadingScene" scene: the other scenes set SceneNumber and load this one, which
/// loads the level whose build index is SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	void Start () {
		Application.LoadLevel (SceneNumber);
	}
}
