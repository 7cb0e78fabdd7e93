/*
 * Moves this object far off-screen to (9999,9999) once clicked, and saves showed as 1 so later
 * runs hide it at Start.
 */
using UnityEngine;

public class move : MonoBehaviour {
	public int showed;
	// Use this for initialization
	void Start () {
	
		showed = PlayerPrefs.GetInt ("showed");

		if (showed == 1) {
			transform.position = new Vector2(9999,9999);
		}

	}
	


	public void clickme() {
		transform.position = new Vector2(9999,9999);
		showed = 1;
		PlayerPrefs.SetInt ("showed", 1);
	}
}
