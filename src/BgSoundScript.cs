/*
 * Keeps this GameObject alive across scene loads instead of being destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgSoundScript : MonoBehaviour
{
	private void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	private void Update()
	{
	}
}
