using UnityEngine;

/// <summary>
/// The rider. Falling ends the burn as when the bike tips and plays the crash sound.
/// </summary>
public class katumies : MonoBehaviour {

	public void kaatuuny () {
		GameObject.Find ("gasbutton").GetComponent<TouchButtonTalk> ().kallistusnyt ();
		GameObject.Find ("sound2").GetComponent<sound2> ().PlayCrashSound ();
	}
}
