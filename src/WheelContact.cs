/*
 * Tracks whether a wheel touches ground, shows the bike's speed as text, and picks a landing
 * message when the wheel hits ground. Start reads the bike number from PlayerPrefs and triggers
 * findparts through SendMessage. findparts waits one second, looks up scene objects by name, then
 * sets ready to 1. Update and the collision handler do nothing until ready is 1, so the objects
 * found by name are only used after that lookup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class WheelContact : MonoBehaviour {
	public bool isGrounded;
	public Transform GroundCheck1;
	public LayerMask groundLayer;
	public Rigidbody2D suzukibody;
	public Rigidbody2D mopo;
	public Rigidbody2D takarengas;
	public GameObject takakumi;
	public JointMotor2D motor;
	public GameObject takarengaskoodi;
	public int pressnow;
	public int howmany;
	public GameObject nopeus;
	public int ready;
	public GameObject eturengas;
	public int takarengasoliylhaal;
	public GameObject landingtext;
	public int moponumero;

	void Start()
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing, so bike 0 is used then.
		moponumero= PlayerPrefs.GetInt("mopo");
		howmany= PlayerPrefs.GetInt("howmany");

		gameObject.SendMessage("findparts");
	}
	
	public IEnumerator findparts()
	{
		// GameObject.Find returns null for objects not yet in the scene, so lookups happen only
		// after this delay.
		yield return new WaitForSeconds(1);
		mopo = GameObject.Find("mopo").GetComponent<Rigidbody2D>();
		nopeus = GameObject.Find("nopeusmittari");
		eturengas = GameObject.Find("eturengas");
		landingtext = GameObject.Find ("landingtext");
		ready = 1;

	}
	void Update () {
		if (ready == 1) {
			// Bikes 0, 5, 19 and 21 use a ground check radius of 0.2; every other bike uses 0.3.
			if (moponumero == 0 || moponumero == 5 || moponumero == 19 || moponumero == 21) {
				isGrounded = Physics2D.OverlapCircle (GroundCheck1.position, 0.2f, groundLayer);
			} else {
				isGrounded = Physics2D.OverlapCircle (GroundCheck1.position, 0.3f, groundLayer);

			}
			if (mopo.velocity.x > 0) {
				// Rounded to a whole number: speeds below about 0.034 (x15 under 0.5) show "0",
				// and 2.0 shows "30".
				nopeus.GetComponent<Text> ().text = (mopo.velocity.x * 15).ToString ("0");
			} else {
				nopeus.GetComponent<Text> ().text = "0";
			}
		}
	
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.name == "policecar" && ready == 1) {
			GameObject.Find ("katumies").GetComponent<katumies> ().kaatuuny ();
		}
		if (collision.gameObject.tag == "maa" && ready == 1) {
			// A message is chosen only when the eturengas component reports 1 here; both copies
			// are reset to 0 afterwards, so the next ground hit needs it set again.
			takarengasoliylhaal= eturengas.GetComponent<eturengas> ().takarengasoliylhaal;
			if (takarengasoliylhaal == 1) {
				// The score is relativeVelocity magnitude minus this body's x velocity; with
				// mytime4 at 0, a score under 0.6, such as 0.4, picks one of three top messages.
				if (collision.relativeVelocity.magnitude - GetComponent<Rigidbody2D>().velocity.x < 0.6 && eturengas.GetComponent<eturengas> ().mytime4 == 0) {
					// Random.Range with int arguments excludes the upper bound, so this picks 0, 1
					// or 2 with equal chance.
					int stunttext = Random.Range (0, 3);
					if (stunttext == 0) {
						landingtext.GetComponent <Text> ().text = "Perfect landing!";
					} else
					if (stunttext == 1) {
						landingtext.GetComponent <Text> ().text = "Like a glove!";
					} else {
						landingtext.GetComponent <Text> ().text = "5/5!";

					}
						
				} else
				if (collision.relativeVelocity.magnitude - GetComponent<Rigidbody2D>().velocity.x < 1.5f && eturengas.GetComponent<eturengas> ().mytime4 == 0) {
					// A score from 0.6 up to under 1.5, such as 1.0, picks one of three milder
					// messages.
					int stunttext = Random.Range (0, 3);
					if (stunttext == 0) {
						landingtext.GetComponent <Text> ().text = "Soft landing!";
					} else
					if (stunttext == 1) {
						landingtext.GetComponent <Text> ().text = "Nice landing!";
					} else {
						landingtext.GetComponent <Text> ().text = "Good landing!";
						
					}

				} else
				if (collision.relativeVelocity.magnitude - GetComponent<Rigidbody2D>().velocity.x > 1.5f && eturengas.GetComponent<eturengas> ().mytime4 == 0) {
					// Upper bound 2 gives only 0 or 1, so one of two warnings.
					int stunttext = Random.Range (0, 2);
					if (stunttext == 0) {
						landingtext.GetComponent <Text> ().text = "OUCH!";
					} else
					{
						landingtext.GetComponent <Text> ().text = "CAREFUL!";
						
					}
					
				} else
					if (eturengas.GetComponent<eturengas> ().mytime4 > 0) {
					// Any positive mytime4 skips the scored branches above and shows the crash
					// message.
					landingtext.GetComponent <Text> ().text = "Crash!!";
				}
			}
			takarengasoliylhaal = 0;
			eturengas.GetComponent<eturengas>().takarengasoliylhaal= 0;
		}
	}
}
