/*
 * Drives the engine audio for the selected bike. Start picks a looping clip by the bike number
 * read from PlayerPrefs, and Update sets the AudioSource volume and pitch each frame from the
 * throttle value mytime2 on the kaasupolin object's TouchButtonTalk. findparts, triggered through
 * SendMessage, waits a second and then copies kierrosuppi from that same component. isWorking
 * gates Update; PlayCrashSound clears it, stops the loop and plays the crash clip, so the engine
 * sound stays off after a crash.
 */
using UnityEngine;
using System.Collections;

public class sound2 : MonoBehaviour {
	public AudioClip ClutchThrottleClip; 
	public AudioClip ThrottleClip;
	public AudioClip CrashClip;
	public AudioClip mpidle;
	public AudioClip turboidle;
	public AudioClip mopoidle;
	public AudioClip fourtcross;
	public AudioClip twotcross;
	private float currentSpeed;
	public float topSpeed= 0.1f;
	/// <summary>
	/// 1 while engine sound is live; PlayCrashSound sets it to 0 and nothing in this class sets it
	/// back.
	/// </summary>
	public int isWorking= 1;
	/// <summary>
	/// Multiplies the base pitch for most bikes; this class never changes it, so it keeps its
	/// serialized value.
	/// </summary>
	public int gear= 1;
	/// <summary>
	/// Scales how much throttle raises pitch through the factor kierrosuppi*0.1+1; at 1 the factor
	/// is 1.1. Update uses this serialized value until findparts overwrites it.
	/// </summary>
	public float kierrosuppi= 1f;
	private float pitch;
	public GameObject SuzukiObject;
	public GameObject kaasupolin;
	public int moponumero;
	public GameObject eturengas;
	public int ready;
	void Start()
	{
		moponumero= PlayerPrefs.GetInt("mopo");
		// Bikes 0, 5, 14, 15 and 17 idle on mopoidle; the other lists below pick the four-stroke
		// or two-stroke cross clip.
		if (moponumero == 0 || moponumero == 5 || moponumero == 14 || moponumero == 15 || moponumero == 17) {
			GetComponent<AudioSource> ().clip = mopoidle;
			GetComponent<AudioSource> ().Play ();
		} else 
		if (moponumero == 11 || moponumero == 19 || moponumero == 2 || moponumero == 26 || moponumero == 27 || moponumero == 28 || moponumero == 29) {
				GetComponent<AudioSource> ().clip = fourtcross;
				GetComponent<AudioSource> ().Play ();
		} else 
		if (moponumero == 18 || moponumero == 22 || moponumero == 23 || moponumero == 24 || moponumero == 25) {
				GetComponent<AudioSource> ().clip = twotcross;
				GetComponent<AudioSource> ().Play ();
		} else {
			
			// Bikes in none of the lists play whatever clip the AudioSource already has assigned.
			GetComponent<AudioSource> ().Play ();
		
		}
		SendMessage("findparts");
	}
	public IEnumerator findparts()
	{
		yield return new WaitForSeconds(1);
		eturengas = GameObject.Find("eturengas");
		// Copied once; later changes on TouchButtonTalk are not picked up here.
		kierrosuppi = kaasupolin.GetComponent<TouchButtonTalk> ().kierrosuppi;
		ready = 1;
	}
	void Update () {
		if (isWorking == 1) {
			
			// Bikes 11, 19 and 2 get volume 0.5 + mytime2*0.01, so mytime2 30 gives 0.8; other
			// bikes use 0.007, giving 0.71.
			if (moponumero == 11 || moponumero == 19 || moponumero == 2) {
				GetComponent<AudioSource> ().volume = 0.5f + kaasupolin.GetComponent<TouchButtonTalk> ().mytime2 * 0.01f;

			} else {
				GetComponent<AudioSource> ().volume = 0.5f + kaasupolin.GetComponent<TouchButtonTalk> ().mytime2 * 0.007f;

			}

		
	// Pitch is base + mytime2*(kierrosuppi*0.1+1)*slope, where base is gear times a per-bike step,
	// or a fixed value for bikes 0, 23 and 25. Example for bike 1 with gear 2, mytime2 50 and
	// kierrosuppi 1: 0.5 + 50*1.1*0.04 = 2.7.
	if (moponumero == 0) {
		// Bike 0 ignores gear, starting at 0.7 with no throttle.
		pitch = 0.7f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.01f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==1) {
		pitch = gear*0.25f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.04f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==2) {
		// Bike 2 has a small gear step; gear 1, mytime2 50 and kierrosuppi 1 give 0.06 + 55*0.02 =
		// 1.16.
		pitch = gear*0.06f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==3) {
		pitch = gear*0.25f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.04f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==4) {
		pitch = gear*0.1f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.01f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==5) {
		pitch = gear*0.1f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.01f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==6) {
		pitch = gear*0.25f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==7) {
		pitch = gear*0.1f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==8) {
		pitch = gear*0.15f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.03f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==9) {
		pitch = gear*0.15f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.04f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==10) {
		pitch = gear*0.15f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.04f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==11) {
		pitch = gear*0.04f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.007f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==12) {
		pitch = gear*0.15f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==13) {
		pitch = gear*0.15f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==14) {
		pitch = gear*0.1f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==15) {
		pitch = gear*0.1f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==16) {
		pitch = gear*0.1f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==17) {
		pitch = gear*0.1f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==18) {
		// Bikes 18 and 22 share the smallest gear-based slope; gear 1, mytime2 100 and kierrosuppi
		// 1 give 0.05 + 110*0.003 = 0.38.
		pitch = gear*0.05f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.003f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==19) {
		pitch = gear*0.04f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.01f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==20) {
		pitch = gear*0.25f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==21) {
		pitch = gear*0.1f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.02f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==22) {
		pitch = gear*0.05f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.003f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==23) {
		// Bikes 23 and 25 ignore gear, starting at 0.6; mytime2 100 with kierrosuppi 1 gives 0.6 +
		// 110*0.002 = 0.82.
		pitch = 0.6f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.002f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==24) {
		pitch = gear*0.04f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.004f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==25) {
		pitch = 0.6f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.002f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==26) {
		pitch = gear*0.04f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.007f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==27) {
		pitch = gear*0.04f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.007f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==28) {
		pitch = gear*0.04f +  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.007f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	} else 
	if (moponumero ==29) {
		// A bike number outside 0 to 29 matches no branch and leaves the AudioSource pitch
		// unchanged.
		pitch = gear*0.04f+  kaasupolin.GetComponent<TouchButtonTalk>().mytime2*(kierrosuppi*0.1f+1)*0.007f;
		transform.GetComponent<AudioSource>().pitch=pitch;
		
	}
		}
	}
	
	/// <summary>
	/// PlayOneShot plays the clutch clip over the looping engine sound without replacing the
	/// assigned clip.
	/// </summary>
	public void soitakytkin()
	{
		GetComponent<AudioSource>().PlayOneShot(ClutchThrottleClip);
	}
	
	public void stoppaakytkin()
	{
	}
	
	public void soitakaasu()
	{
	}
	
	/// <summary>
	/// isWorking is cleared first so Update stops rewriting volume and pitch; pitch goes back to 1
	/// so the crash clip plays at normal speed.
	/// </summary>
	public void PlayCrashSound()
	{
		isWorking= 0;
		GetComponent<AudioSource>().loop = false;
		GetComponent<AudioSource>().Stop();
		transform.GetComponent<AudioSource>().pitch=1.0f;
		GetComponent<AudioSource>().PlayOneShot(CrashClip);
	}
	
	public void stoppaakaasu()
	{
	}
}
