using UnityEngine;

/// <summary>
/// The player's choices, kept across scene loads; made on first use of Instance.
/// </summary>
public class GameManager {

	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	public int shirt;
	public int pent;
	public int tool;
	public int count;
	public int nalki_selection;
	public Color cloth_color_;
	public Color kapra_color;
}
