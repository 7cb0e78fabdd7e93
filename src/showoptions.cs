using UnityEngine;

/// <summary>
/// The options' close button. After an upgrade level changed, closing reloads scene 0 so the bike
/// is rebuilt with its new levels.
/// </summary>
public class showoptions : MonoBehaviour {
	public int changed;

	public void click () {
		if (changed == 1) {
			Application.LoadLevel (0);
		}
	}
}
