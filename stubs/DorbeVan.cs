// Plain stand-in for the DorbeVan ad service (not the service): it shows no ad and only prints
// which one it would show.
using UnityEngine;

public static class DorbeVan
{
	public enum TeldetixAdPostion
	{
		Right,
		Bottom,
		BigPopupBanner,
		BOTTOM_RIGHT,
		TOP_LEFT,
		BOTTOM_LEFT,
		Top,
		MiddleCenter
	}

	public static void ShowAddBanner (TeldetixAdPostion position)
	{
		Debug.Log ("Ad: banner at " + position);
	}

	public static void ShowUnityAd ()
	{
		Debug.Log ("Ad: full-screen ad");
	}
}
