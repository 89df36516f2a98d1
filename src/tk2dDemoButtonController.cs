/*
 * Rotates this object about its up axis each frame at spinSpeed degrees per second; SpinLeft,
 * SpinRight and StopSpinning set that rate.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/Demo/tk2dDemoButtonController")]
public class tk2dDemoButtonController : MonoBehaviour
{
	float spinSpeed;
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(Vector3.up, spinSpeed * Time.deltaTime);
	}
	
	void SpinLeft()
	{
		spinSpeed = 4;
	}
	
	void SpinRight()
	{
		spinSpeed = -4;
	}
	
	void StopSpinning()
	{
		spinSpeed = 0;
	}
}
