// Plain stand-in for Unity's SceneManager (not Unity's code): a single-mode load by name, done at
// the end of the frame like Application.LoadLevel.
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		public static void LoadSceneAsync (string sceneName, LoadSceneMode mode)
		{
			Application.LoadLevel (sceneName);
		}
	}
}
