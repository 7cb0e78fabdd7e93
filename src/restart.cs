using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lives: isoldnow marks a player with over 40000 saved wheelie steps.
/// </summary>
public class restart : MonoBehaviour {
	public int isoldnow;

	public void isold () {
		isoldnow = 1;
	}
	/// <summary>
	/// Fills the lives back to 5.
	/// </summary>
	public void fill5 () {
		PlayerPrefs.SetInt ("howmany", 5);
		GameObject.Find ("lifetext").GetComponent<Text> ().text = "5";
	}
}
