/*
 * Tracks a licence plate scraping the ground (objects tagged "maa"): while it stays in contact,
 * each physics step adds to a scratch count that is shown on screen, and on leaving, the count is
 * saved if it beats the stored record. On its first ground contact the plate is hidden. If the
 * front wheel is rising and gas is held at a ground contact, the plate drops loose as a solid
 * body, awards 100 coins, bumps the plate tally and is destroyed about 100 steps later.
 */
using UnityEngine;
using UnityEngine.UI;

public class licenceplate : MonoBehaviour {

	public GameObject sound1;

	public int toimii = 1;

	public int laskee;

	public float mytime;

	public int coins;
	public int howmany;

	public int maa;

	public float timerecord;
	public float time;

	public GameObject eturengas;
	public GameObject licencetext;

	public int touched;

	public GameObject gasbutton;

	void Start () {

        sound1 = GameObject.Find ("sound3");
        maa = PlayerPrefs.GetInt("maa");
		eturengas = GameObject.Find ("eturengas");
		licencetext = GameObject.Find ("licencetext");
		gameObject.name = "licenceplate";
        gasbutton = GameObject.Find("gasbutton");
	}

	public void FixedUpdate () {
		// Only runs once the plate has been knocked loose; it is destroyed on the 101st step after
		// that.
		if (laskee == 1) {
			mytime++;
			if (mytime > 100) {
				Destroy (gameObject);
			}

		}
		
	}


	void OnTriggerEnter2D (Collider2D collision) {

		if (collision.tag == "maa" && touched == 0) {
			touched = 1;
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().teelicencerikki ();
			GetComponent<MeshRenderer> ().enabled = false;
		}

		// Each new contact restarts the count, so a record covers one unbroken scrape.
		if (laskee == 0) {
			time = 0;
		}

		if (collision.tag == "maa") {
			// Knock-off needs the front wheel rising faster than 0.5 and the gas button held at
			// that moment.
			if (eturengas.GetComponent<Rigidbody2D> ().velocity.y > 0.5f && gasbutton.GetComponent<TouchButtonTalk> ().pressnow == 1) {
				sound1.GetComponent<sound1> ().soitalicence ();
				// Clearing kinematic and trigger lets the plate fall and collide; with laskee then
				// 1, scratch time stops counting.
				GetComponent<Rigidbody2D> ().isKinematic = false;
				GetComponent<BoxCollider2D> ().isTrigger = false;

				if (maa == 7 || maa == 8 || maa == 9) {
					gameObject.transform.SetParent (GameObject.Find ("Bottom2").transform);
				} else {
					gameObject.transform.SetParent (GameObject.Find ("Bottom").transform);
				}

				coins = PlayerPrefs.GetInt ("coins");
				coins += 100;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#");

				GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = 100;
				GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawnstuntcoins4 ();

				howmany = PlayerPrefs.GetInt ("licenceplate");
				howmany++;
				PlayerPrefs.SetInt ("licenceplate", howmany);
				GameObject.Find ("rankingbutton").GetComponent<ranking> ().addscoretolicence ();

				laskee = 1;
			}
		}

	}

	void OnTriggerStay2D (Collider2D collision) {

		if (collision.tag == "maa" && laskee == 0) {
			time++;

			sound1.GetComponent<sound1> ().soitalicence2 ();

			// Converts steps to seconds at 0.02 s each: 150 steps shows "3 S.".
			licencetext.GetComponent<Text>().text = "Plate scratch : " + (time*0.02f).ToString ("#.#") + " S.";

		}

	}

	void OnTriggerExit2D (Collider2D collision) {
		// Runs on leaving any collider, whatever its tag.
		timerecord = PlayerPrefs.GetFloat ("myrecordlicenceplate");
		if (time > timerecord) {
			timerecord = time;
			PlayerPrefs.SetFloat ("myrecordlicenceplate", time);
			GameObject.Find ("rankingbutton").GetComponent<ranking> ().licencetime ();
	
		}
		licencetext.GetComponent<Text>().text = string.Empty;

	}
}
