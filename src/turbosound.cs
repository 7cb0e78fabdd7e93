/*
 * Plays a turbo sound only for bikes 7, 8, 9, 10, 12, 28 and 29, and raises its pitch with
 * throttle as 0.5 + mytime2*0.01, so mytime2 50 gives 1.0; Update does nothing unless toimii is 1.
 */
using UnityEngine;

public class turbosound : MonoBehaviour {

	public int moponumero;
	private float pitch;
	public GameObject kaasupolin;
	public int toimii;
	void Start () {
	
		moponumero= PlayerPrefs.GetInt("mopo");

		if (moponumero == 7 || moponumero == 8 || moponumero == 9 || moponumero == 10 || moponumero == 12 || moponumero == 28 || moponumero == 29) {
			GetComponent<AudioSource> ().Play ();
		}
	}
	
	void Update () {
		if (toimii == 1) {
			if (moponumero == 7 || moponumero == 8 || moponumero == 9 || moponumero == 10 || moponumero == 12 || moponumero == 28 || moponumero == 29) {
				pitch = 0.5f + kaasupolin.GetComponent<TouchButtonTalk> ().mytime2 * 0.01f;
				transform.GetComponent<AudioSource> ().pitch = pitch;
			}
		}


	}
}
