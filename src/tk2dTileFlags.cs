using UnityEngine;

/// <summary>
/// The flags use bits 24 to 26 and can be combined with each other.
/// </summary>
[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 1 << 24, // flip bits for X flip only
	FlipY = 1 << 25, // flip bits for Y flip only
	Rot90 = 1 << 26, // Rotation 90 degrees clockwise only
}
