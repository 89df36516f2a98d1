// Stand-in for 2D Toolkit's tk2dButton (not the toolkit's code): a scene points it at a target
// object with the message sent when it is pressed and the one sent when it is released. There is
// no touch input here: the host taps it (press, then release) or holds it.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string pressedMessage;
	public string releasedMessage;

	public void Press ()
	{
		Send (pressedMessage);
	}

	public void Release ()
	{
		Send (releasedMessage);
	}

	public void Tap ()
	{
		Press ();
		Release ();
	}

	/// <summary>
	/// Nothing is sent while the button is disabled or its object inactive.
	/// </summary>
	void Send (string message)
	{
		if (enabled && gameObject.activeInHierarchy && targetObject != null && !string.IsNullOrEmpty (message)) {
			targetObject.SendMessage (message);
		}
	}
}
