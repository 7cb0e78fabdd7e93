/*
 * Drives a touch-controlled 2D moped: button handlers (painaa, ReleaseGas, PressClutch,
 * ReleaseClutch, Engage, eitoimi, expertgearup, kallistusnyt) only flip flag fields and close out
 * scores, and FixedUpdate reads those flags every physics step to raise or drop a rev value, push
 * the body and wheels with forces, and drive gauges, gear sounds, exhaust particles and tyre-mark
 * trails. Start reads the chosen model, mode, terrain and upgrade levels from PlayerPrefs and
 * fixes a per-model speed cap and rev ceiling, then calls findparts, which looks the bike parts up
 * by name and sets ready last. FixedUpdate does nothing until ready is 1. A burn counts steps
 * while the gas is held, toimiiny is 0, the clutch is out and both wheels touch ground. Ending it
 * in any of four places can save a record and pay coins.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TouchButtonTalk : MonoBehaviour {

	/// <summary>
	/// Body of the bike; found in findparts. Its x velocity is compared with speedlimit and most
	/// drive forces go to it.
	/// </summary>
	public Rigidbody2D mopo;
	public Rigidbody2D takarengas;
	public GameObject takakumi;
	public HingeJoint2D hinge;
	public JointMotor2D motor;
	public GameObject takarengaskoodi;
	public GameObject eturengas;
	public GameObject Exhaust;
	public GameObject SecondExhaust;
	/// <summary>
	/// 1 while the gas button is held; painaa sets it and ReleaseGas clears it. Most FixedUpdate
	/// branches key on it together with toimiiny and clutch.
	/// </summary>
	public int pressnow;
	/// <summary>
	/// 1 between PressClutch and ReleaseClutch. With the gas held it makes the engine rev freely
	/// with no drive force.
	/// </summary>
	public int clutch;
	public float mytime;
	/// <summary>
	/// Rev value. It moves the rpm needle, scales most drive and lift forces and picks the
	/// normal-mode gear band. It is clamped to mytimelimit once per step.
	/// </summary>
	public float mytime2;
	/// <summary>
	/// Burn length in physics steps. The displays multiply it by 0.02 to show seconds, and it is
	/// reset to 0 after each close-out.
	/// </summary>
	public float mytimepoltto;
	public GameObject mittaristo;
	public GameObject helptext;
	public GameObject sounds2;
	public GameObject sounds1;
	public GameObject sounds3;
	public GameObject sounds5;
	public GameObject takavanne;
	public GameObject etuvanne;
	public GameObject needle;
	public GameObject turboneedle;
	/// <summary>
	/// Set to 1 only at the end of findparts. Until then FixedUpdate skips everything, because the
	/// part references are still unset.
	/// </summary>
	public int ready;
	/// <summary>
	/// Model index read from the "mopo" key. The tables in Start and FixedUpdate cover values 0 to
	/// 29.
	/// </summary>
	public int moponumero;
	public GameObject trails;
	public GameObject trails2;
	public GameObject bottom;
	/// <summary>
	/// Set to 1 by ReleaseClutch. FixedUpdate then counts polttolaskuri and removes the launch
	/// trail after a speed-dependent number of steps.
	/// </summary>
	public int polttaa;
	public float polttolaskuri;
	public float polttolaskuri2;
	public GameObject cameraa;
	public int coins;
	public int uppispeed;
	/// <summary>
	/// Rpm upgrade level. Several models add a multiple of it to their per-step rev gain, and the
	/// generic needle scale uses it too.
	/// </summary>
	public int kierrosuppi;
	/// <summary>
	/// Set to 1 when a burn trail is started from painaa, eitoimi or the FixedUpdate burn branch.
	/// ReleaseGas uses it to detach that trail.
	/// </summary>
	public int polttaa2;
	public int suspensionuppi;
	public GameObject polttometer;
	public GameObject currentburn;
	public GameObject vasen;
	public GameObject oikee;
	/// <summary>
	/// Best burn, kept in steps like mytimepoltto and persisted under "myrecordburn".
	/// </summary>
	public float burnrecord;
	public float kallistusarvo;
	/// <summary>
	/// Tilt of the burn meter's child, in degrees. It starts at 0.9 after 10 burn steps, grows
	/// slowly, adds the gyro value each step, and past ±70 triggers the fall call on katumies.
	/// </summary>
	public float kallistus;
	public float toimiilaskuri;
	/// <summary>
	/// 1 when Engage was last called, 0 after eitoimi. It starts at 1, so the bike begins in the
	/// driving branches.
	/// </summary>
	public int toimiiny=1;
	/// <summary>
	/// Default cap, used only if the model number matches no branch in Start. Otherwise Start
	/// overwrites it together with mytimelimit.
	/// </summary>
	public float speedlimit=35f;
	/// <summary>
	/// Rev ceiling. mytime2 is clamped to it each step, and the expert red lights and gear button
	/// trigger at fixed distances below it.
	/// </summary>
	public float mytimelimit=240f;
	/// <summary>
	/// Set by Engage when the gas is already held. For about 30 steps the front wheel is then
	/// pressed down and the trail is kept alive.
	/// </summary>
	public int sutinu;
	public float suttauslaskuri;
	public int Terrain;
	/// <summary>
	/// 1 on terrains 7, 8 and 9. This selects the trails2 prefab and the "Bottom2" parent for old
	/// trails.
	/// </summary>
	public int ofroad;
	/// <summary>
	/// Normal-mode gear, 1 to 4, picked from rev bands. Each gear above 1 shifts the needle by a
	/// fixed number of degrees so it falls back after an upshift.
	/// </summary>
	public int vaihe=1;
	public GameObject gearbutton;
	public GameObject redlight1;
	public GameObject redlight2;
	public GameObject redlight3;
	public Sprite lighton;
	public Sprite lightoff;
	public int expertmode;
	/// <summary>
	/// Expert-mode gear. expertgearup raises it, and it drops on low revs or a slow stop. It also
	/// raises speedlimit by 1 per gear and weakens front-wheel lift by 10% per gear.
	/// </summary>
	public int realvaihe=1;
	public GameObject vaihenaytto;
	/// <summary>
	/// Speed cap before the expert reduction. FixedUpdate rebuilds speedlimit from it every step in
	/// expert mode.
	/// </summary>
	public float originalspeedlimit;
	public int turbo;
	/// <summary>
	/// Turbo build-up in steps. It grows each step while revving or driving, is reset to 0 when the
	/// gas is off, and drives the boost needle and the lift on turbo models.
	/// </summary>
	public float boostmytime;

	void Start () {
		// All setup comes from PlayerPrefs. Missing keys read as 0, which selects model 0, normal
		// mode and terrain 0.
		moponumero=PlayerPrefs.GetInt ("mopo");
		expertmode = PlayerPrefs.GetInt ("expertmode");
		Terrain = PlayerPrefs.GetInt ("maa");
		uppispeed = PlayerPrefs.GetInt ("mopo" + moponumero + "motor");
		suspensionuppi = PlayerPrefs.GetInt ("mopo" + moponumero + "suspension");
		burnrecord = PlayerPrefs.GetFloat ("myrecordburn");
		// Above 200 steps, or 4 s on the 0.02 scale, the help text is cleared for good.
		if (burnrecord > 200) {
			helptext.GetComponent<Text>().text = string.Empty;
		}
		if (expertmode == 1) {
			// In expert mode the engine sound starts in its gear-10 setting. The normal-mode band
			// logic never runs there to set it.
			sounds2.GetComponent<sound2>().gear = 10;
		}
		// Shown in seconds with format "#.#". For example, a record of 260 steps gives 5.2 and
		// shows "Burn record: 5.2 S.".
		GameObject.Find ("burn record").GetComponent<Text>().text = "Burn record: " + ((float)burnrecord*0.02f).ToString ("#.#") + " S.";
		kierrosuppi = PlayerPrefs.GetInt ("mopo" + moponumero + "rpm");
		// Invokes findparts by name. Part lookups and ready happen there after its one-second
		// wait, so the rest of Start must not use those references.
		gameObject.SendMessage ("findparts");
		// Per-model speed cap and rev ceiling, with turbo set for 7, 8, 9, 10, 12, 28 and 29. Each
		// model number equals at most one test, so each model gets one pair; other numbers keep 35
		// and 240.
		if (PlayerPrefs.GetInt ("mopo") == 0) {
			speedlimit = 7f;
			mytimelimit = 150f;
		} else if (PlayerPrefs.GetInt ("mopo") == 1){
			speedlimit = 11f;
			mytimelimit = 175f;
		} else if (PlayerPrefs.GetInt ("mopo") == 2){
			speedlimit = 9f;
			mytimelimit = 110f;
		} else if (PlayerPrefs.GetInt ("mopo") == 3){
			speedlimit = 13f;
			mytimelimit = 170f;
		} else if (PlayerPrefs.GetInt ("mopo") == 4){
			speedlimit = 11f;
			mytimelimit = 150f;
		} else if (PlayerPrefs.GetInt ("mopo") == 5){
			speedlimit = 9f;
			mytimelimit = 170f;
		} else if (PlayerPrefs.GetInt ("mopo") == 6){
			speedlimit = 14f;
			mytimelimit = 175f;
		} else if (PlayerPrefs.GetInt ("mopo") == 7){
			speedlimit = 20f;
			mytimelimit = 140f;
			turbo=1;
		} else if (PlayerPrefs.GetInt ("mopo") == 8){
			speedlimit = 21f;
			mytimelimit = 140f;
			turbo=1;
		} else if (PlayerPrefs.GetInt ("mopo") == 9){
			speedlimit = 23f;
			mytimelimit = 140f;
			turbo=1;
		} else if (PlayerPrefs.GetInt ("mopo") == 10){
			speedlimit = 21f;
			mytimelimit = 140f;
			turbo=1;
		} else if (PlayerPrefs.GetInt ("mopo") == 11){
			speedlimit = 14f;
			mytimelimit = 140f;
		} else if (PlayerPrefs.GetInt ("mopo") == 12){
			speedlimit = 23f;
			mytimelimit = 140f;
			turbo=1;
		} else if (PlayerPrefs.GetInt ("mopo") == 13){
			speedlimit = 14f;
			mytimelimit = 170f;
		} else if (PlayerPrefs.GetInt ("mopo") == 14){
			speedlimit = 11f;
			mytimelimit = 200f;
		} else if (PlayerPrefs.GetInt ("mopo") == 15){
			speedlimit = 9f;
			mytimelimit = 170f;
		} else if (PlayerPrefs.GetInt ("mopo") == 16){
			speedlimit = 14f;
			mytimelimit = 170f;
		} if (PlayerPrefs.GetInt ("mopo") == 17){
			speedlimit = 7f;
			mytimelimit = 170f;
		} if (PlayerPrefs.GetInt ("mopo") == 18){
			speedlimit = 9f;
			mytimelimit = 260f;
		} if (PlayerPrefs.GetInt ("mopo") == 19){
			speedlimit = 10f;
			mytimelimit = 110f;
		} if (PlayerPrefs.GetInt ("mopo") == 20){
			speedlimit = 13f;
			mytimelimit = 170f;
		} if (PlayerPrefs.GetInt ("mopo") == 21){
			speedlimit = 15f;
			mytimelimit = 170f;
		} if (PlayerPrefs.GetInt ("mopo") == 22){
			speedlimit = 14f;
			mytimelimit = 260f;
		} if (PlayerPrefs.GetInt ("mopo") == 23){
			speedlimit = 12f;
			mytimelimit = 210f;
		} if (PlayerPrefs.GetInt ("mopo") == 24){
			speedlimit = 15f;
			mytimelimit = 260f;
		} if (PlayerPrefs.GetInt ("mopo") == 25){
			speedlimit = 12f;
			mytimelimit = 210f;
		} else if (PlayerPrefs.GetInt ("mopo") == 26){
			speedlimit = 16f;
			mytimelimit = 180f;
		} else if (PlayerPrefs.GetInt ("mopo") == 27){
			speedlimit = 12f;
			mytimelimit = 180f;
		} else if (PlayerPrefs.GetInt ("mopo") == 28){
			speedlimit = 19f;
			mytimelimit = 180f;
			turbo=1;
		} else if (PlayerPrefs.GetInt ("mopo") == 29){
			speedlimit = 16f;
			mytimelimit = 180f;
			turbo=1;
		}
		// Each motor upgrade level adds 0.3 to the cap. For example, model 1 at level 3 gives 11 +
		// 0.9 = 11.9.
		speedlimit += uppispeed * 0.3f;


		// Expert mode lowers the cap by 5 for every model except 0, 23 and 25. FixedUpdate then
		// resets it to originalspeedlimit − 5 + realvaihe each step, so model 1 at base level has
		// a cap of 7 in gear 1 and 9 in gear 3.
		if (expertmode == 1) {
			originalspeedlimit=speedlimit;
			if (moponumero != 0 && moponumero != 23 && moponumero != 25){
				speedlimit-=5f;
			}
		}
		if (turbo == 0) {
			// Models without turbo lose the boost gauge, and turboneedle is never looked up for
			// them.
			Destroy(GameObject.Find("boostmittari").gameObject);
		}
	}

	IEnumerator findparts(){
		// All lookups below happen one second after start, by object name, so the named objects
		// must exist in the scene by then.
		yield return new WaitForSeconds (1f);
		takavanne = GameObject.Find ("takavanne");
		takakumi = GameObject.Find ("takarengas");
		etuvanne = GameObject.Find ("etuvanne");
		Exhaust = GameObject.Find ("putki");
		SecondExhaust = GameObject.Find ("tuli");
		try{gearbutton = GameObject.Find ("gearbutton");}catch{}
		if (turbo == 1) {
			turboneedle=GameObject.Find("boostneedle");
		}
		mopo = GameObject.Find ("mopo").GetComponent<Rigidbody2D> ();
		takarengas = GameObject.Find ("takarengas").GetComponent<Rigidbody2D> ();
		eturengas = GameObject.Find ("eturengas");
		// The control buttons stop being raycast targets until here. Touches cannot reach the
		// handlers before the parts they use are assigned.
		GameObject.Find ("gasbutton").GetComponent<Image> ().raycastTarget = true;
		GameObject.Find ("clutchbutton").GetComponent<Image> ().raycastTarget = true;
		GameObject.Find ("breakbutton").GetComponent<Image> ().raycastTarget = true;
		GameObject.Find ("breakbutton2").GetComponent<Image> ().raycastTarget = true;
		GameObject.Find ("leanback").GetComponent<Image> ().raycastTarget = true;
		GameObject.Find ("leanforward").GetComponent<Image> ().raycastTarget = true;
		GameObject.Find ("sound4").GetComponent<turbosound> ().toimii = 1;
		// Suspension upgrades stiffen every spring on the body except the one connected to
		// "katumies". For example, level 2 adds 2 to frequency and 0.2 to damping ratio.
		SpringJoint2D[] jointit = mopo.GetComponents<SpringJoint2D>();
		foreach (SpringJoint2D c in jointit) {
			if (c.connectedBody.gameObject.name != "katumies") {
				c.frequency = c.frequency + suspensionuppi;
				c.dampingRatio = c.dampingRatio + (0.1f * suspensionuppi);
			}
		}
		// Terrains 7 to 9 use a different parent for finished trails and turn on the off-road
		// trail prefab.
		if (Terrain == 7 || Terrain == 8 || Terrain == 9) {
			bottom=GameObject.Find("Bottom2").gameObject;
			ofroad=1;
		} else {
			bottom=GameObject.Find ("Bottom").gameObject;
		}
		if (Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
			Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
		}
		// Set last so FixedUpdate only starts once every reference above is filled.
		ready = 1;
	}
	void FixedUpdate () {
		if (ready == 1) {
			if (expertmode == 1) {
				// Expert mode shows the manual gear and recomputes the cap from it every step.
				// This keeps expertgearup and downshifts in effect without touching the cap there.
				vaihenaytto.GetComponent<Text>().text=realvaihe.ToString();
				if (moponumero != 0 && moponumero != 23 && moponumero != 25){
					speedlimit=originalspeedlimit-5+realvaihe;
				}
			}
			if (turbo==1) {
				// Boost needle angle is 30 − 2.5 × boostmytime; the kierrosuppi term is multiplied
				// by 0, so the factor is 1. At 40 steps the angle is −70. From 98 steps on it is
				// held at −216.
				if (30f - (boostmytime * 2.5f * (0f * kierrosuppi + 1f)) > -215f) {
					turboneedle.transform.localEulerAngles = new Vector3 (0f, 0f, 30f - (boostmytime * 2.5f * (0f*kierrosuppi+1f)));
				} else {
					turboneedle.transform.localEulerAngles = new Vector3 (0f, 0f, -216f);
				}
			}
			if (moponumero == 11 || moponumero == 19 || moponumero == 2) {
				// Models 11, 19 and 2 use a steep scale of 1.3 per rev and add 50° per gear. For
				// example, mytime2 100 in vaihe 3 gives −2 − 130 + 100 = −32. Anything at or below
				// −170 is pinned at −171.
				if (-2f - (mytime2 * 1.3f * (0f*kierrosuppi+1f)) + ((vaihe-1)*50) > -170f) {
					needle.transform.localEulerAngles = new Vector3 (0f, 0f, -2f - (mytime2 * 1.3f * (0f*kierrosuppi+1f))+((vaihe-1)*50));
				} else {
					needle.transform.localEulerAngles = new Vector3 (0f, 0f, -171f);
				}
			} else if (moponumero == 18 || moponumero == 22 || moponumero == 23 || moponumero == 24 || moponumero == 25) {
				// Models 18 and 22 to 25 use 0.6 per rev and 20° per gear, with no rpm-upgrade
				// term.
				if (-2f - (mytime2 * 0.6f * 1f)+((vaihe-1)*20) > -170f) {
					needle.transform.localEulerAngles = new Vector3 (0f, 0f, -2f - (mytime2 * 0.6f * 1f)+((vaihe-1)*20));
				} else {
					needle.transform.localEulerAngles = new Vector3 (0f, 0f, -171f);
				}
			} else {
				// Other models scale by 0.7 × (1 + 0.1 × kierrosuppi). For example, kierrosuppi 2,
				// mytime2 150 and vaihe 2 give −2 − 126 + 20 = −108.
				if (-2f - (mytime2 * 0.7f * ((0.1f * kierrosuppi) + 1f)) + ((vaihe-1)*20) > -170f) {
					needle.transform.localEulerAngles = new Vector3 (0f, 0f, -2f - (mytime2 * 0.7f) * ((0.1f * kierrosuppi) + 1f) + ((vaihe-1)*20));
				} else {
					needle.transform.localEulerAngles = new Vector3 (0f, 0f, -171f);
				}
			}

			// The clamp runs after the needle is drawn and before this step's increments. The
			// needle can therefore show one step of overshoot past the ceiling.
			if (mytime2 > mytimelimit) {
				mytime2 = mytimelimit;
			}

			// In this mode the trail is given up after 10 counted steps.
			if (polttaa == 2) {
				polttolaskuri2 += 1f;
				if (polttolaskuri2 > 10f) {
					polttaa2 = 0;
					polttolaskuri2 = 0f;
					if (GameObject.Find ("trails")) {
						// Reparenting the trail to the ground object and renaming it leaves the
						// marks in place. Find("trails") no longer sees them, which lets a new
						// trail be spawned.
						GameObject.Find ("trails").gameObject.transform.SetParent (bottom.transform);
						GameObject.Find ("trails").gameObject.name = "oldtrail";
						sounds3.GetComponent<sound1> ().lopetakumenpoltto ();
					}
				}
			}

			// Launch trail timer started by ReleaseClutch. It lasts speedlimit × 2 steps for model
			// 0 and × 3 for the rest; model 1 at base level gets 33 steps.
			if (polttaa == 1) {
				polttolaskuri += 1f;
				if (moponumero == 0) {
					if (polttolaskuri > speedlimit * 2f) {
						polttaa = 0;
						polttolaskuri = 0f;
						if (GameObject.Find ("trails")) {
							GameObject.Find ("trails").gameObject.transform.SetParent (bottom.transform);
							GameObject.Find ("trails").gameObject.name = "oldtrail";
							sounds3.GetComponent<sound1> ().lopetakumenpoltto ();
						}
					}
				} else {
					if (polttolaskuri > speedlimit * 3f) {
						polttaa = 0;
						polttolaskuri = 0f;
						if (GameObject.Find ("trails")) {
							GameObject.Find ("trails").gameObject.transform.SetParent (bottom.transform);
							GameObject.Find ("trails").gameObject.name = "oldtrail";
							sounds3.GetComponent<sound1> ().lopetakumenpoltto ();
						}
					}
				}
			}
			// Both rims spin by 3° per unit of forward speed each step, so they turn backwards
			// when the bike rolls back.
			takavanne.gameObject.transform.Rotate (mopo.velocity.x * 3f, 0f, 0f);
			etuvanne.gameObject.transform.Rotate (mopo.velocity.x * 3f, 0f, 0f);

			// Burn: gas held, toimiiny 0, clutch out and both wheels grounded. This if stands
			// apart from the chain below, and the later gas-held toimiiny-0 branch needs the front
			// wheel airborne, so the two never both run.
			if (pressnow == 1 && toimiiny == 0 && clutch == 0 && takakumi.GetComponent<WheelContact> ().isGrounded && eturengas.GetComponent<eturengas> ().isGrounded) {
				if (ofroad == 0) {
					if (!GameObject.Find ("trails")) {
						// Whichever prefab is used, the trail ends with zero rotation relative to
						// the rear wheel. Its world position is then set explicitly 0.2 below the
						// wheel, so the Canvas rotation passed to Instantiate does not last.
						GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
						toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
						toiTrails.transform.SetParent (takarengas.transform, false);
						toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
						toiTrails.name = "trails";
					}
				} else {
					if (!GameObject.Find ("trails")) {
						GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
						toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
						toiTrails.transform.SetParent (takarengas.transform, false);
						toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
						toiTrails.name = "trails";
					}
				}
				// Starts the burn sound only when that source is silent, so it is not restarted
				// every step.
				if (sounds3.GetComponent<AudioSource> ().isPlaying == false) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
				}
				polttaa2 = 1;
				// At exactly 10 steps the burn meter is moved into view and tilt starts at 0.9.
				// Close-outs hide it again by moving it to y 9990.
				mytimepoltto++;
				if (mytimepoltto == 10f) {
					polttometer.transform.localPosition = new Vector3(0f,20f,0f);
					kallistus = 0.9f;
				}
				if (mytimepoltto > 10f) {
					// Shown from step 11 on; for example, 55 steps reads "Burn : 1.1 S.".
					currentburn.GetComponent<Text>().text = "Burn : " + ((float)mytimepoltto*0.02f).ToString ("#.#") + " S.";
				}
				// Past 20 steps tilt grows by a fraction mytimepoltto × 0.00001 per step, 0.1% per
				// step at 100 steps, so long burns get harder to hold. A tilt cancelled to exactly
				// 0 restarts at 0.9.
				if (mytimepoltto > 20f) {
					if(kallistus == 0f){
						kallistus = 0.9f;
					}
					polttometer.transform.GetChild (0).localEulerAngles = new Vector3(0f,0f,-kallistus);
					kallistus += kallistus * 0.01f * (mytimepoltto * 0.001f);
				}

				// Tested before this step's gyro input is added, so a value pushed past ±70 here
				// is caught on the next step.
				if (kallistus > 70f || kallistus < -70f) {
					GameObject.Find ("katumies").GetComponent<katumies> ().kaatuuny ();
				}
				// The camera's gyro reading is added every burn step. Tilting the device is the
				// only thing here that pulls the meter back toward 0.
				kallistusarvo = cameraa.GetComponent<GyroSensor> ().gyropower;
				kallistus += kallistusarvo;
				takavanne.gameObject.transform.Rotate (mytime2 * 0.5f, 0f, 0f);
				// Revs rise and the forward push applies only under the speed cap and with both
				// wheels grounded. Otherwise the burn only counts and spins the rim.
				if (mopo.velocity.x < speedlimit) {
					if (takakumi.GetComponent<WheelContact> ().isGrounded && eturengas.GetComponent<eturengas> ().isGrounded) {
						if (Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
							Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
						}

						// Per-model rev gain while burning. Some add an upgrade term; for example,
						// model 4 with kierrosuppi 2 gains 0.3 + 0.1 = 0.4 per step.
						if (moponumero == 0) {
							mytime2 += 0.1f;
						} else if (moponumero == 1) {
							mytime2 += 0.2f;
						} else if (moponumero == 2) {
							mytime2 += 0.1f;
						} else if (moponumero == 3) {
							mytime2 += 0.2f;
						} else if (moponumero == 4) {
							mytime2 += 0.3f + (kierrosuppi * 0.05f);
						} else if (moponumero == 5) {
							mytime2 += 0.1f;
						} else if (moponumero == 6) {
							mytime2 += 0.4f;
						} else if (moponumero == 7) {
							mytime2 += 1f;
						} else if (moponumero == 8) {
							mytime2 += 1f;
						} else if (moponumero == 9) {
							mytime2 += 2f;
						} else if (moponumero == 10) {
							mytime2 += 2f;
						} else if (moponumero == 11) {
							mytime2 += 0.2f + (kierrosuppi * 0.05f);
						} else if (moponumero == 12) {
							mytime2 += 1f;
							// Model 12 also lights the second exhaust once revs pass 50. The
							// isPlaying test keeps it from restarting each step.
							if (mytime2 > 50f) {
								if (SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
									SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
								}
							}
						} else if (moponumero == 13) {
							mytime2 += 0.3f;
						} else if (moponumero == 14) {
							mytime2 += 0.1f + (kierrosuppi * 0.02f);
						} else if (moponumero == 15) {
							mytime2 += 0.1f + (kierrosuppi * 0.02f);
						} else if (moponumero == 16) {
							mytime2 += 0.2f + (kierrosuppi * 0.02f);
						} else if (moponumero == 17) {
							mytime2 += 0.1f + (kierrosuppi * 0.02f);
						} else if (moponumero == 18) {
							mytime2 += 0.1f;
						} else if (moponumero == 19) {
							mytime2 += 0.1f + (kierrosuppi * 0.01f);
						} else if (moponumero == 20) {
							mytime2 += 0.2f + (kierrosuppi * 0.01f);
						} else if (moponumero == 21) {
							mytime2 += 1.2f + (kierrosuppi * 0.01f);
						} else if (moponumero == 22) {
							mytime2 += 0.4f;
						} else if (moponumero == 23) {
							mytime2 += 0.4f;
						} else if (moponumero == 24) {
							mytime2 += 0.8f;
						} else if (moponumero == 25) {
							mytime2 += 0.4f;
						} else if (moponumero == 26) {
							mytime2 += 0.5f + (kierrosuppi * 0.05f);
						} else if (moponumero == 27) {
							mytime2 += 0.1f+ (kierrosuppi * 0.05f);
						} else if (moponumero == 28) {
							mytime2 += 1f;
						} else if (moponumero == 29) {
							mytime2 += 1f;
						}
						// A burn pushes forward with 0.3 × mytime2; at revs 100 that is a force of
						// 30.
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0.3f * mytime2), 0f), ForceMode2D.Force);
						if (turbo==1){
							boostmytime++;}
					}
				}
			}
			// Driving branch: toimiiny 1, gas held, clutch out.
			if (pressnow == 1 && toimiiny == 1 && clutch == 0) {
				toimiilaskuri += 1f;
				// Set when Engage ran with the gas already down. For up to 31 steps the front
				// wheel is pressed down with 2.2 × mytime2, and then the trail is detached.
				if (sutinu == 1) {
					suttauslaskuri += 1f;
					if (suttauslaskuri > 30f) {
						sutinu = 0;
						if (GameObject.Find ("trails")) {
							GameObject.Find ("trails").gameObject.transform.SetParent (bottom.transform);
							GameObject.Find ("trails").gameObject.name = "oldtrail";
							sounds3.GetComponent<sound1> ().lopetakumenpoltto ();
						}
					}
					eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-2.2f * mytime2)), ForceMode2D.Force);

				}
				// 20 steps after Engage any running burn is closed out. This runs every later step
				// too, but mytimepoltto is already 0 then, so only the meter hiding repeats.
				if (toimiilaskuri > 20f) {
					kallistus = 0f;
					polttometer.transform.localPosition = new Vector3(0f,9990f,0f);
					currentburn.GetComponent<Text>().text = string.Empty;
					// Burns of 30 steps or less pay nothing and never count as a record. The
					// record is compared and saved in steps.
					if (mytimepoltto > 30f) {
						if (mytimepoltto > burnrecord) {
							PlayerPrefs.SetFloat ("myrecordburn", mytimepoltto);
							burnrecord = mytimepoltto;
							GameObject.Find ("burn record").GetComponent<Text>().text = "Burn record: " +  ((float)burnrecord*0.02f).ToString ("#.#") + " S.";
							GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys ();
							GameObject.Find ("rankingbutton").GetComponent<ranking>().addscoretolongestburn();
						}
						// Adds to the total read back from PlayerPrefs rather than to the field.
						// The payout is steps × 0.25 rounded by format "#"; for example, 31 steps
						// gives 7.75 → 8 coins.
						coins = PlayerPrefs.GetInt ("coins");
						coins += int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
						PlayerPrefs.SetInt ("coins", coins);
						GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
						// The same amount goes to bikespawn before its coin effect is spawned.
						GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
						GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoinspoltto ();
					}
					mytimepoltto = 0f;
				}
				// Expert red lights turn on at 50, 30 and 10 below the ceiling; with ceiling 175
				// that is above 125, 145 and 165. This branch only turns them on, and the gas-off
				// branches turn them off.
				if (expertmode == 1){
					if (mytime2 > mytimelimit - 50){
						redlight1.GetComponent<Image>().sprite = lighton;
					}
					if (mytime2 > mytimelimit - 30){
						redlight2.GetComponent<Image>().sprite = lighton;
					}
					if (mytime2 > mytimelimit - 10){
						redlight3.GetComponent<Image>().sprite = lighton;
					}
					// Near the ceiling the upshift button is enabled while realvaihe is below 6,
					// or below 4 on model 19. Farther down it is disabled. The try blocks swallow
					// a missing gearbutton.
					if (mytime2 > mytimelimit - 50){
						
						try{if (moponumero == 19){if (realvaihe < 4){
									gearbutton.GetComponent<Button> ().interactable = true;}}else{
						if (realvaihe < 6){
							gearbutton.GetComponent<Button> ().interactable = true;}}}catch{}
					} else {
						try{gearbutton.GetComponent<Button> ().interactable = false;}catch{}
					}
				}
				if (mopo.velocity.x < speedlimit) {
					if (expertmode == 0) {
						if (moponumero == 11 || moponumero == 19 || moponumero == 2) {
							// Automatic gears for normal mode are picked from rev bands. Each band
							// sets the engine sound's gear and the needle offset gear. Models 0
							// never reach these branches because of the moponumero > 0 test.
							if (mytime2 < 50f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 10;
								vaihe = 1;
							} else if (mytime2 > 165f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = -2;
								vaihe = 4;
							} else if (mytime2 > 100f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 1;
								vaihe = 3;
							} else if (mytime2 > 50f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 6;
								vaihe = 2;
							}
						} else if (moponumero == 18 || moponumero == 22 || moponumero == 23 || moponumero == 24 || moponumero == 25) {
							if (mytime2 < 200f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 10;
								vaihe = 1;
							} else if (mytime2 > 250f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 1;
								vaihe = 3;
							} else if (mytime2 > 200f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 6;
								vaihe = 2;
							}
						} else {
							if (mytime2 < 100f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 10;
								vaihe = 1;
							} else if (mytime2 > 165f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = -2;
								vaihe = 4;
							} else if (mytime2 > 140f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 1;
								vaihe = 3;
							} else if (mytime2 > 100f && moponumero > 0) {
								sounds2.GetComponent<sound2> ().gear = 6;
								vaihe = 2;
							}
						}
					}
					// Per-model rev gain while driving. Model 18 climbs at 2 per step below 70 and
					// then at 4 plus 0.1 per rpm level.
					if (moponumero == 0) {
						mytime2 += 1f;
					} else if (moponumero == 1) {
						mytime2 += 1f;
					} else if (moponumero == 2) {
						mytime2 += 0.8f + (kierrosuppi * 0.1f);
					} else if (moponumero == 3) {
						mytime2 += 1f;
					} else if (moponumero == 4) {
						mytime2 += 1f + (kierrosuppi * 0.5f);
					} else if (moponumero == 5) {
						mytime2 += 1f;
					} else if (moponumero == 6) {
						mytime2 += 1f;
					} else if (moponumero == 7) {
						mytime2 += 1f;
					} else if (moponumero == 8) {
						mytime2 += 1f;
					} else if (moponumero == 9) {
						mytime2 += 1f;
					} else if (moponumero == 10) {
						mytime2 += 1f;
					} else if (moponumero == 11) {
						mytime2 += 0.7f + (kierrosuppi * 0.1f);
					} else if (moponumero == 12) {
						mytime2 += 1f;
						if (mytime2 > 50f) {
							if (SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
								SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
							}
						}
					} else if (moponumero == 13) {
						mytime2 += 1f;
					} else if (moponumero == 14) {
						mytime2 += 1f + (kierrosuppi * 0.2f);
					} else if (moponumero == 15) {
						mytime2 += 1f + (kierrosuppi * 0.2f);
					} else if (moponumero == 16) {
						mytime2 += 1f + (kierrosuppi * 0.2f);
					} else if (moponumero == 17) {
						mytime2 += 1f + (kierrosuppi * 0.2f);
					} else if (moponumero == 18) {
						if (mytime2 < 70f)
							mytime2 += 2f;
						else
							mytime2 += 4f + (kierrosuppi * 0.1f);
					} else if (moponumero == 19) {
						mytime2 += 0.6f + (kierrosuppi * 0.1f);
					} else if (moponumero == 20) {
						mytime2 += 1f + (kierrosuppi * 0.1f);
					} else if (moponumero == 21) {
						mytime2 += 1f + (kierrosuppi * 0.1f);
					} else if (moponumero == 22) {
						mytime2 += 3f;
					} else if (moponumero == 23) {
						mytime2 += 4f + (kierrosuppi * 0.1f);
					} else if (moponumero == 24) {
						mytime2 += 3f;
					} else if (moponumero == 25) {
						mytime2 += 4f + (kierrosuppi * 0.1f);
					} else if (moponumero == 26) {
						mytime2 += 1f + (kierrosuppi * 0.1f);
					} else if (moponumero == 27) {
						mytime2 += 1f + (kierrosuppi * 0.1f);
					} else if (moponumero == 28) {
						mytime2 += 2f + (kierrosuppi * 0.1f);
					} else if (moponumero == 29) {
						mytime2 += 2f + (kierrosuppi * 0.1f);
					}
					if (turbo==1){
						boostmytime++;}

					// Exhaust smoke is stopped once the front wheel's speed reading passes 20.
					if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 20 && Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == true) {
						Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Stop ();
					}
					// Forward drive force is mytime2 × speedlimit × 0.2, dropping to 0.15 above a
					// reading of 200 and 0.05 above 250. For example, revs 100 with cap 11 gives
					// 220, 165 or 55.
					if (takakumi.GetComponent<WheelContact> ().isGrounded) {
						if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 250) {
							mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((mytime2 * (0.05f * speedlimit)), 0), ForceMode2D.Force);
						} else if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 200) {
							mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((mytime2 * (0.15f * speedlimit)), 0), ForceMode2D.Force);
						} else {
							mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((mytime2 * (0.2f * speedlimit)), 0), ForceMode2D.Force);
						}
						// The front wheel always gets an upward lift of 0.03 × speedlimit ×
						// mytime2 while the rear is grounded; that is 33 in the example above.
						eturengas.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, (mytime2 * (0.03f * speedlimit))), ForceMode2D.Force);
						// Wheelie pairs push the rear down and the front back and up. The factor
						// (1 − 0.1 × realvaihe) weakens lift per gear; realvaihe stays 1 in normal
						// mode, giving 0.9, and expert gear 3 gives 0.7.
						if (moponumero == 3) {
							if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 30 && eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 150) {
								takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
								eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (1.1f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
							}
						} else {
							// Above a reading of 40, turbo models lift with boostmytime instead of
							// revs, so the lift grows the longer the gas stays on and vanishes
							// when boost resets.
							if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 40) {
								if (moponumero == 7) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * boostmytime)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * boostmytime), (1.1f * boostmytime)), ForceMode2D.Force);
								} else if (moponumero == 8) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * boostmytime)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * boostmytime), (1.3f * boostmytime)), ForceMode2D.Force);
								} else if (moponumero == 9) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * boostmytime)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * boostmytime), (1.1f * boostmytime)), ForceMode2D.Force);
								} else if (moponumero == 12) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * boostmytime)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * boostmytime), (1.5f * boostmytime)), ForceMode2D.Force);
								} else if (moponumero == 18) {
									if (mytime2 > 70f && mytime2 < 150f) {
										takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
										eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (0.4f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
									}
								} else if (moponumero == 21) {
									if (mytime2 > 70f && eturengas.GetComponent<eturengas>().nopeusnayttoluku < 180) {
										takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
										eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (0.4f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
									}
								} else if (moponumero == 22) {
									if (mytime2 > 3f) {
										takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
										eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * mytime2), (0.7f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
									}
								} else if (moponumero == 23) {
									if (mytime2 > 10f && eturengas.GetComponent<eturengas>().nopeusnayttoluku < 180) {
										takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
										eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (0.2f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
									}
								} else if (moponumero == 24) {
									if (mytime2 > 5f) {
										takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
										eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * mytime2), (0.7f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
									}
								} else if (moponumero == 25) {
									if (mytime2 > 30f && eturengas.GetComponent<eturengas>().nopeusnayttoluku < 180) {
										takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
										eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (0.4f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
									}
								} else if (moponumero == 28) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * boostmytime)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * boostmytime), (1.5f * boostmytime)), ForceMode2D.Force);
								} else if (moponumero == 29) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * boostmytime)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.4f * boostmytime), (2.3f * boostmytime)), ForceMode2D.Force);
								}
							}
							// Models 11, 26, 13 and 20 sit outside the 40 test and use their own
							// threshold of 30, with 26 also capped below 200.
							if (moponumero == 11) {
								if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 30) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (1.5f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
								}
							} else if (moponumero == 26) {
								if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 30 && eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 200) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (1.3f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
								}
							} else if (moponumero == 13) {
								if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 30) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (0.7f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
								}
							} else if (moponumero == 20) {
								if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 30) {
									takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((0f), (-1.5f * mytime2)), ForceMode2D.Force);
									eturengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-(0.2f * mytime2), (1.2f * mytime2) * (1f - realvaihe * 0.1f)), ForceMode2D.Force);
								}
							}
						}
					}
				}
			}
			// Clutch held with gas while toimiiny is 1: revs climb fast with no drive force,
			// stopping once within 10 of the ceiling. For example, model 1 adds 5 per step until
			// revs reach 165.
			if (pressnow == 1 && toimiiny == 1 && clutch == 1) {
				if (Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
					Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
				}
				if (mytime2 < mytimelimit-10f) {
					if (moponumero == 0) {
						mytime2 += 3f;
					} else if (moponumero == 1) {
						mytime2 += 5f;
					} else if (moponumero == 2) {
						mytime2 += 2f;
					} else if (moponumero == 3) {
						mytime2 += 5f;
					} else if (moponumero == 4) {
						mytime2 += 2f;
					} else if (moponumero == 5) {
						mytime2 += 6f;
					} else if (moponumero == 6) {
						mytime2 += 4f;
					} else if (moponumero == 7) {
						mytime2 += 4f;
					} else if (moponumero == 8) {
						mytime2 += 5f;
					} else if (moponumero == 9) {
						mytime2 += 6f;
					} else if (moponumero == 10) {
						mytime2 += 5f;
					} else if (moponumero == 11) {
						mytime2 += 2f;
					} else if (moponumero == 12) {
						mytime2 += 5f;
						if (mytime2 > 50f) {
							if (SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
								SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
							}
						}
					} else if (moponumero == 13) {
						mytime2 += 4f;
					} else if (moponumero == 14) {
						mytime2 += 4f;
					} else if (moponumero == 15) {
						mytime2 += 4f;
					} else if (moponumero == 16) {
						mytime2 += 2f;
					} else if (moponumero == 17) {
						mytime2 += 4f;
					} else if (moponumero == 18) {
						mytime2 += 5f;
					} else if (moponumero == 19) {
						mytime2 += 2f;
					} else if (moponumero == 20) {
						mytime2 += 4f;
					} else if (moponumero == 21) {
						mytime2 += 4f;
					} else if (moponumero == 22) {
						mytime2 += 4f;
					} else if (moponumero == 23) {
						mytime2 += 4f;
					} else if (moponumero == 24) {
						mytime2 += 4f;
					} else if (moponumero == 25) {
						mytime2 += 4f;
					} else if (moponumero == 26) {
						mytime2 += 2f;
					} else if (moponumero == 27) {
						mytime2 += 2f;
					} else if (moponumero == 28) {
						mytime2 += 2f;
					} else if (moponumero == 29) {
						mytime2 += 2f;
					}
					// Boost also builds while free revving, so a clutch launch can start with
					// boost already high.
					if (turbo==1){
						boostmytime++;}
				}
			} else if (pressnow == 0 && toimiiny == 1) {
				// Expert downshift: when revs fall under 30 (models 11, 19, 2) or 50, the gear
				// drops by one and revs jump to 70 or 100. That lifts them out of the trigger, so
				// one crossing costs one gear.
				if (expertmode == 1) {
					if (moponumero == 11 || moponumero == 19 || moponumero == 2) {
						if (mytime2 < 30f && realvaihe > 1) {
							try{
								gearbutton.GetComponent<Button> ().interactable = false;
								realvaihe--;
								mytime2 = 70f;
							}catch{}
						}
						if (mytime2 < 30f) {
							try{gearbutton.GetComponent<Button> ().interactable = false;}catch{}
						}
					} else {
						if (mytime2 < 50f && realvaihe > 1) {
							try{
								gearbutton.GetComponent<Button> ().interactable = false;
								realvaihe--;
								mytime2 = 100f;
							}catch{}
						}
						if (mytime2 < 50f) {
							try{gearbutton.GetComponent<Button> ().interactable = false;}catch{}
						}
					}
					// Unlike the driving branch, the lights here follow revs both ways.
					if (mytime2 > mytimelimit - 50) {
						redlight1.GetComponent<Image> ().sprite = lighton;
					} else {
						redlight1.GetComponent<Image> ().sprite = lightoff;
					}
					if (mytime2 > mytimelimit - 30) {
						redlight2.GetComponent<Image> ().sprite = lighton;
					} else {
						redlight2.GetComponent<Image> ().sprite = lightoff;
					}
					if (mytime2 > mytimelimit - 10) {
						redlight3.GetComponent<Image> ().sprite = lighton;
					} else {
						redlight3.GetComponent<Image> ().sprite = lightoff;
					}
				}
				// Normal mode off the gas uses bands without a fourth gear.
				if (expertmode == 0) {
					if (moponumero == 11 || moponumero == 19 || moponumero == 2) {
						// Normal mode, gas off: revs alone set the displayed gear.
						if (mytime2 < 50f) {
							sounds2.GetComponent<sound2> ().gear = 10;
							vaihe = 1;
						} else if (mytime2 > 100f) {
							sounds2.GetComponent<sound2> ().gear = 1;
							vaihe = 3;
						} else if (mytime2 > 50f) {
							sounds2.GetComponent<sound2> ().gear = 6;
							vaihe = 2;
						}
					} else if (moponumero == 18 || moponumero == 22 || moponumero == 23 || moponumero == 24 || moponumero == 25) {
						if (mytime2 < 200f) {
							sounds2.GetComponent<sound2> ().gear = 10;
							vaihe = 1;
						} else if (mytime2 > 200f) {
							sounds2.GetComponent<sound2> ().gear = 6;
							vaihe = 2;
						}
					} else {
						if (mytime2 < 100f) {
							sounds2.GetComponent<sound2> ().gear = 10;
							vaihe = 1;
						} else if (mytime2 > 150f) {
							sounds2.GetComponent<sound2> ().gear = 1;
							vaihe = 3;
						} else if (mytime2 > 100f) {
							sounds2.GetComponent<sound2> ().gear = 6;
							vaihe = 2;
						}
					}
				}

				// Exhaust smoke shows only at a front-wheel reading of 20 or less.
				if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 20) {
					if (Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == true) {
						Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Stop ();
					}
				} else if (Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
					Exhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
				}
				// With the clutch held the revs fall 2 or 3 per step and the sound switches to
				// gear 10. With it out they fall by 1.
				if (mytime2 > 1f && clutch == 1) {
					sounds2.GetComponent<sound2> ().gear = 10;
					if (moponumero == 0) {
						mytime2 -= 2f;
					} else if (moponumero == 1) {
						mytime2 -= 3f;
					} else if (moponumero == 2) {
						mytime2 -= 3f;
					} else if (moponumero == 3) {
						mytime2 -= 3f;
					} else if (moponumero == 4) {
						mytime2 -= 2f;
					} else if (moponumero == 5) {
						mytime2 -= 3f;
					} else if (moponumero == 6) {
						mytime2 -= 3f;
					} else if (moponumero == 7) {
						mytime2 -= 3f;
					} else if (moponumero == 8) {
						mytime2 -= 3f;
					} else if (moponumero == 9) {
						mytime2 -= 3f;
					} else if (moponumero == 10) {
						mytime2 -= 3f;
					} else if (moponumero == 11) {
						mytime2 -= 3f;
					} else if (moponumero == 12) {
						mytime2 -= 3f;
					} else if (moponumero == 13) {
						mytime2 -= 3f;
					} else if (moponumero == 14) {
						mytime2 -= 3f;
					} else if (moponumero == 15) {
						mytime2 -= 3f;
					} else if (moponumero == 16) {
						mytime2 -= 2f;
					} else if (moponumero == 17) {
						mytime2 -= 3f;
					} else if (moponumero == 18) {
						mytime2 -= 3f;
					} else if (moponumero == 19) {
						mytime2 -= 3f;
					} else if (moponumero == 20) {
						mytime2 -= 3f;
					} else if (moponumero == 21) {
						mytime2 -= 3f;
					} else if (moponumero == 22) {
						mytime2 -= 3f;
					} else if (moponumero == 23) {
						mytime2 -= 3f;
					} else if (moponumero == 24) {
						mytime2 -= 2f;
					} else if (moponumero == 25) {
						mytime2 -= 3f;
					} else if (moponumero == 26) {
						mytime2 -= 2f;
					} else if (moponumero == 27) {
						mytime2 -= 2f;
					} else if (moponumero == 28) {
						mytime2 -= 2f;
					} else if (moponumero == 29) {
						mytime2 -= 2f;
					}
				} else if (mytime2 > 1f && clutch == 0) {
					mytime2 -= 1f;
				}

				// Boost only survives while the gas is held.
				if (turbo==1){
					boostmytime = 0f;}

				// Coasting above a reading of 20 still gets a fixed per-model forward push,
				// between 35 and 49.
				if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku > 20) {
					if (moponumero == 0) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((40f), 0), ForceMode2D.Force);
					} else if (moponumero == 1) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 2) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((37f), 0), ForceMode2D.Force);
					} else if (moponumero == 3) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((46f), 0), ForceMode2D.Force);
					} else if (moponumero == 4) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 5) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((35f), 0), ForceMode2D.Force);
					} else if (moponumero == 6) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 7) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 8) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 9) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 10) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 11) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((45f), 0), ForceMode2D.Force);
					} else if (moponumero == 12) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 13) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((45f), 0), ForceMode2D.Force);
					} else if (moponumero == 14) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((49f), 0), ForceMode2D.Force);
					} else if (moponumero == 15) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((37f), 0), ForceMode2D.Force);
					} else if (moponumero == 16) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((37f), 0), ForceMode2D.Force);
					} else if (moponumero == 17) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((46f), 0), ForceMode2D.Force);
					} else if (moponumero == 18) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((45f), 0), ForceMode2D.Force);
					} else if (moponumero == 19) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((37f), 0), ForceMode2D.Force);
					} else if (moponumero == 20) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((41f), 0), ForceMode2D.Force);
					} else if (moponumero == 21) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((37f), 0), ForceMode2D.Force);
					} else if (moponumero == 22) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((45f), 0), ForceMode2D.Force);
					} else if (moponumero == 23) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((40f), 0), ForceMode2D.Force);
					} else if (moponumero == 24) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((45f), 0), ForceMode2D.Force);
					} else if (moponumero == 25) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((40f), 0), ForceMode2D.Force);
					} else if (moponumero == 26) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((42f), 0), ForceMode2D.Force);
					} else if (moponumero == 27) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((42f), 0), ForceMode2D.Force);
					} else if (moponumero == 28) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((42f), 0), ForceMode2D.Force);
					}else if (moponumero == 29) {
						mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((42f), 0), ForceMode2D.Force);
					}
				}
			} else if (toimiiny == 0 && pressnow == 0) {
				// toimiiny 0 with gas off: the gear button and expert lights go off, revs drop 4
				// per step and the gear resets to 1 under a reading of 50.
				try{gearbutton.GetComponent<Button> ().interactable = false;}catch{}
				if (expertmode == 1) {
					redlight1.GetComponent<Image> ().sprite = lightoff;
					redlight2.GetComponent<Image> ().sprite = lightoff;
					redlight3.GetComponent<Image> ().sprite = lightoff;
				}
				if (mytime > 1f) {
					mytime -= 1f;
				}
				if (mytime2 > 1f) {
					mytime2 -= 4f;
				}
				if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 50) {
					realvaihe=1;
				}
				// Forward motion above 1 is braked with −80. An airborne front wheel is pulled
				// forward and down.
				if (mopo.GetComponent<Rigidbody2D> ().velocity.x > 1f) {
					mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((-80f), 0), ForceMode2D.Force);
				}
				if (eturengas.GetComponent<eturengas> ().isGrounded == false) {
					eturengas.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (10f, -30f), ForceMode2D.Force);
				}
			} else if (toimiiny == 0 && pressnow == 1 && eturengas.GetComponent<eturengas> ().isGrounded == false) {
				if (mopo.GetComponent<Rigidbody2D> ().velocity.x > 1f) {
					mopo.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 ((-50f), 0), ForceMode2D.Force);
				}
				if (eturengas.GetComponent<eturengas> ().isGrounded == false) {
					eturengas.transform.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (5f, -10f), ForceMode2D.Force);
				}
			}
		}
	}

	/// <summary>
	/// Ends the launch timer, detaches any trail and closes out the current burn. The close-out is
	/// the same as in PressClutch, ReleaseGas and the 20-step check in FixedUpdate.
	/// </summary>
	public void kallistusnyt(){
		polttaa = 0;
		polttolaskuri = 0f;
		if(GameObject.Find("trails")){GameObject.Find("trails").gameObject.transform.SetParent(bottom.transform);GameObject.Find("trails").gameObject.name="oldtrail";sounds3.GetComponent<sound1> ().lopetakumenpoltto ();}
		kallistus = 0f;
		polttometer.transform.localPosition = new Vector3(0f,9990f,0f);
		currentburn.GetComponent<Text>().text = string.Empty;
		if (mytimepoltto > 30f) {
			if (mytimepoltto > burnrecord) {
				PlayerPrefs.SetFloat ("myrecordburn", mytimepoltto);
				burnrecord = mytimepoltto;
				GameObject.Find ("burn record").GetComponent<Text>().text = "Burn record: " +  ((float)burnrecord*0.02f).ToString ("#.#") + " S.";
				GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys ();
				GameObject.Find ("rankingbutton").GetComponent<ranking>().addscoretolongestburn();
			}
			coins = PlayerPrefs.GetInt ("coins");
			coins += int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
			PlayerPrefs.SetInt ("coins", coins);
			GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoinspoltto ();
		}
		mytimepoltto = 0f;
	}

	/// <summary>
	/// Pressing the clutch also ends any burn and launch trail. A burn cannot continue with the
	/// clutch held anyway, because FixedUpdate requires clutch 0 for it.
	/// </summary>
	public void PressClutch(){
		clutch = 1;
		polttaa = 0;
		polttolaskuri = 0f;
		if(GameObject.Find("trails")){GameObject.Find("trails").gameObject.transform.SetParent(bottom.transform);GameObject.Find("trails").gameObject.name="oldtrail";sounds3.GetComponent<sound1> ().lopetakumenpoltto ();}
		kallistus = 0f;
		polttometer.transform.localPosition = new Vector3(0f,9990f,0f);
		currentburn.GetComponent<Text>().text = string.Empty;
		if (mytimepoltto > 30f) {
			if (mytimepoltto > burnrecord) {
				PlayerPrefs.SetFloat ("myrecordburn", mytimepoltto);
				burnrecord = mytimepoltto;
				GameObject.Find ("burn record").GetComponent<Text>().text = "Burn record: " +  ((float)burnrecord*0.02f).ToString ("#.#") + " S.";
				GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys ();
				GameObject.Find ("rankingbutton").GetComponent<ranking>().addscoretolongestburn();
			}
			coins = PlayerPrefs.GetInt ("coins");
			coins += int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
			PlayerPrefs.SetInt ("coins", coins);
			GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoinspoltto ();
		}
		mytimepoltto = 0f;
	}
	/// <summary>
	/// Dropping the clutch with the gas held, under the speed cap and with the rear wheel down,
	/// starts a launch burn. It pays 50 coins.
	/// </summary>
	public void ReleaseClutch(){
		clutch = 0;
		if (pressnow == 1) {
			// A launch needs the gas already held, speed under the cap and only the rear wheel
			// grounded. It works whatever toimiiny is.
			if (mopo.velocity.x < speedlimit && takakumi.GetComponent<WheelContact> ().isGrounded) {
				sounds3.GetComponent<sound1> ().soitakumenpoltto ();
				if (ofroad == 0) {
					if (!GameObject.Find ("trails")) {
						GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
						toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
						toiTrails.transform.SetParent (takarengas.transform, false);
						toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
						toiTrails.name = "trails";
					}
				} else {
					if (!GameObject.Find ("trails")) {
						GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
						toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
						toiTrails.transform.SetParent (takarengas.transform, false);
						toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
						toiTrails.name = "trails";
					}
				}
				// Starts the launch-trail timer that FixedUpdate runs down.
				polttaa = 1;
				coins = PlayerPrefs.GetInt ("coins");
				coins += 50;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
				// bikespawn is told the amount before its stunt-coin effect is spawned.
				GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = 50f;
				GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawnstuntcoins3 ();
			}
		}
	}
	public void painaa(){
		// Sets the gas flag first, so FixedUpdate sees it on the next step even if every check
		// below fails.
		pressnow = 1;
		// If the gas goes down with toimiiny 0, the clutch out and both wheels down, the burn
		// sound and trail start at once instead of on the next step.
		if (toimiiny == 0 && takakumi.GetComponent<WheelContact> ().isGrounded && eturengas.GetComponent<eturengas> ().isGrounded && clutch == 0) {
			polttaa2=1;
			sounds3.GetComponent<sound1> ().soitakumenpoltto ();
			if (!GameObject.Find ("trails")) {
				if (ofroad == 0) {
					if (!GameObject.Find ("trails")) {
						GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
						toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
						toiTrails.transform.SetParent (takarengas.transform, false);
						toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
						toiTrails.name = "trails";
					}
				} else {
					if (!GameObject.Find ("trails")) {
						if (ofroad == 0) {
							if (!GameObject.Find ("trails")) {
								GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
								toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
								toiTrails.transform.SetParent (takarengas.transform, false);
								toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
								toiTrails.name = "trails";
							}
						} else {
							if (!GameObject.Find ("trails")) {
								GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
								toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
								toiTrails.transform.SetParent (takarengas.transform, false);
								toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
								toiTrails.name = "trails";
							}
						}
					}
				}
			}
		}
		// Turbo models 7, 8, 9 and 12 start the burn sound and trail on gas under a reading of 250
		// with the rear wheel down, even while toimiiny is 1. polttaa2 is not set for these, so
		// ReleaseGas removes them through its final unconditional detach.
		if (eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 250 && takakumi.GetComponent<WheelContact> ().isGrounded) {
			if (moponumero == 7) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
			if (moponumero == 8) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
			if (moponumero == 9) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
			if (moponumero == 12) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							if (ofroad == 0) {
								if (!GameObject.Find ("trails")) {
									GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
									toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
									toiTrails.transform.SetParent (takarengas.transform, false);
									toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
									toiTrails.name = "trails";
								}
							} else {
								if (!GameObject.Find ("trails")) {
									GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
									toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
									toiTrails.transform.SetParent (takarengas.transform, false);
									toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
									toiTrails.name = "trails";
								}
							}
						}
					}
				}
			}
		}
		// The same effect applies for models 10, 21, 23, 28 and 29, each with its own
		// speed-reading limit.
		if (takakumi.GetComponent<WheelContact> ().isGrounded) {
			if (moponumero == 10 && eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 300) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
			if (moponumero == 21 && eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 100) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
			if (moponumero == 23 && eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 50) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
			if (moponumero == 28 && eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 150) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
			if (moponumero == 29 && eturengas.GetComponent<eturengas> ().nopeusnayttoluku < 50) {
				if (clutch == 0) {
					sounds3.GetComponent<sound1> ().soitakumenpoltto ();
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Resets both step counters, so the 20-step burn close-out and the 30-step press-down are
	/// measured from this call.
	/// </summary>
	public void Engage(){
		toimiiny=1;
		toimiilaskuri = 0f;
		suttauslaskuri = 0f;
		if (pressnow == 1) {
			sutinu=1;
		} else {
			sutinu=0;
		}
	}
	/// <summary>
	/// Clearing toimiiny with the gas held, both wheels down and the clutch out starts a burn trail
	/// and sound right away. FixedUpdate then counts the burn from the next step.
	/// </summary>
	public void eitoimi(){
		toimiiny=0;
		if (pressnow == 1) {
			if (takakumi.GetComponent<WheelContact> ().isGrounded && eturengas.GetComponent<eturengas> ().isGrounded && clutch == 0) {
				polttaa2 = 1;
				sounds3.GetComponent<sound1> ().soitakumenpoltto ();
				if (!GameObject.Find ("trails")) {
					if (ofroad == 0) {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					} else {
						if (!GameObject.Find ("trails")) {
							GameObject toiTrails = Instantiate (trails2, takarengas.transform.position, GameObject.Find ("Canvas").transform.rotation) as GameObject;
							toiTrails.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
							toiTrails.transform.SetParent (takarengas.transform, false);
							toiTrails.transform.position = takarengas.transform.position + new Vector3 (0f, -0.2f, 0f);
							toiTrails.name = "trails";
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// An upshift drops revs by 10 on models 11, 19 and 2 and by 30 on the rest. It disables the
	/// button until FixedUpdate re-enables it near the ceiling. In expert mode the cap rises by 1
	/// on the next step through originalspeedlimit.
	/// </summary>
	public void expertgearup(){
		if (moponumero == 11 || moponumero == 19 || moponumero == 2) {
			mytime2 -=10f;
		} else {
			mytime2 -=30f;
		}
		realvaihe++;
		try{gearbutton.GetComponent<Button> ().interactable = false;}catch{}
	}

	/// <summary>
	/// Releasing the gas closes out the burn with the same record and coin rules as the other
	/// close-outs.
	/// </summary>
	public void ReleaseGas(){
		pressnow=0;
		kallistus = 0f;
		polttometer.transform.localPosition = new Vector3(0f,9990f,0f);
		currentburn.GetComponent<Text>().text = string.Empty;
		if (mytimepoltto > 30f) {
			if (mytimepoltto > burnrecord) {
				PlayerPrefs.SetFloat ("myrecordburn", mytimepoltto);
				burnrecord = mytimepoltto;
				GameObject.Find ("burn record").GetComponent<Text>().text = "Burn record: " +  ((float)burnrecord*0.02f).ToString ("#.#") + " S.";
				GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys ();
				GameObject.Find ("rankingbutton").GetComponent<ranking>().addscoretolongestburn();
			}
			coins = PlayerPrefs.GetInt ("coins");
			coins += int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
			PlayerPrefs.SetInt ("coins", coins);
			GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = int.Parse(((float)mytimepoltto * 0.25f).ToString ("#"));
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoinspoltto ();
		}
		mytimepoltto = 0f;
		// Within 20 of the ceiling, models other than 0 fire the second exhaust and its sound,
		// only if it is not already playing.
		if (mytime2 > mytimelimit - 20 && moponumero > 0) {
			if (SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
				SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
				sounds5.GetComponent<sound5>().soitafire();
			}
		}
		// Detaches the burn trail tied to polttaa2 and clears the flag.
		if (polttaa2 == 1) {
			if(GameObject.Find("trails")){GameObject.Find("trails").gameObject.transform.SetParent(bottom.transform);GameObject.Find("trails").gameObject.name="oldtrail";sounds3.GetComponent<sound1> ().lopetakumenpoltto ();}
			polttaa2 = 0;
		}
		// Also detaches any trail started without polttaa2, such as the turbo trails from painaa
		// or a launch trail.
		if(GameObject.Find("trails")){GameObject.Find("trails").gameObject.transform.SetParent(bottom.transform);GameObject.Find("trails").gameObject.name="oldtrail";sounds3.GetComponent<sound1> ().lopetakumenpoltto ();}
		// Turbo models always play the blow-off sound on release, and above revs 50 they also fire
		// the second exhaust.
		if (moponumero == 7 || moponumero == 8 || moponumero == 9 || moponumero == 10 || moponumero == 12 || moponumero == 28 || moponumero == 29) {
			sounds3.GetComponent<sound1> ().soitablowoff ();
			if (mytime2 > 50f) {
				if (SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().isPlaying == false) {
					SecondExhaust.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
					sounds5.GetComponent<sound5>().soitafire();
				}
			}
		}
	}
}
