using UnityEngine;

/// <summary>
/// Added by Config.add_drag: while the player drags the object it follows the pointer, keeping its
/// z.
/// </summary>
public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
