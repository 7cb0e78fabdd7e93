/*
 * Runs a motorbike trick-scoring loop on the physics step. It compares a ground check on this body
 * with takarengas's WheelContact to time wheelies (this body up), endos (takarengas up), airborne
 * flips and button-started stunts, then turns each finished trick's tick count into coins,
 * PlayerPrefs records, ranking submissions and UI text. Start loads saved totals and records and
 * fills the labels, then calls findparts, which waits a second, looks up the scene objects and
 * sets ready; FixedUpdate does nothing until then. The same tick counters choose InfiniteTerrain
 * heights per maa and speed band, and lean forces are applied while the leanback or leanforward
 * flags are set. The tick counters mytime to mytime5 are shared by FixedUpdate,
 * OnCollisionEnter2D, Update and checkstatus, and FixedUpdate's payout branches read them before
 * its both-wheels block zeroes them in the same step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

using UnityEngine.SceneManagement;

public class eturengas : MonoBehaviour
{
	/// <summary>
	/// Result of the OverlapCircle ground test at GroundCheck1, refreshed each FixedUpdate. Paired
	/// with takarengas's WheelContact.isGrounded, it selects the wheelie, endo, both-down and
	/// airborne cases.
	/// </summary>
	public bool isGrounded;
	public Transform GroundCheck1;
	public LayerMask groundLayer;
	public GameObject takarengas;
	public GameObject mopo;
	/// <summary>
	/// Ticks of the current wheelie (this body off the ground, takarengas on it), one per
	/// FixedUpdate. It is shown and stored as seconds via ×0.02, so 150 ticks reads 3 s. It is
	/// zeroed whenever this body touches down.
	/// </summary>
	public float mytime;
	/// <summary>
	/// Ticks of the current endo (takarengas up, this body down), counted and zeroed the same way
	/// as mytime.
	/// </summary>
	public float mytime2;
	public float myrecordexpert;
	/// <summary>
	/// Saved best wheelie in ticks (PlayerPrefs "myrecord"). myrecord2 is the endo best and
	/// myrecord3 the power-wheelie best, and each is only replaced by a run of over 30 ticks.
	/// </summary>
	public float myrecord;
	public float myrecord2;
	public float myrecord3;
	/// <summary>
	/// Lean flags set and cleared by leanback/noleanback and leanforward/noleanforward. FixedUpdate
	/// applies forces and rotation while they are 1.
	/// </summary>
	public int floatback;
	public int floatforward;
	public GameObject kaasupolin;
	public GameObject gyroobject;
	public int coins;
	public float slidervalue;
	public float gyropower;
	public float totalwheelies;
	/// <summary>
	/// Whole minutes split off totalwheelies at 3000 ticks each. After Start, and after each paid
	/// wheelie, totalwheelies keeps only the remainder below 3000.
	/// </summary>
	public int totalwheelieminutes;
	/// <summary>
	/// Speed parsed from the nopeusmittari Text each step; it keeps its last value when parsing
	/// fails. The thresholds 160, 250 and 290 pick the terrain band, power-wheelie counting and
	/// motion blur.
	/// </summary>
	public int nopeusnayttoluku;
	public GameObject nopeusnayttoobjekti;
	public GameObject bottom;
	public int maa;
	/// <summary>
	/// Steps on both wheels since the last counted landing. Starting at 50 (not below 40) means no
	/// combo applies before the first landing, and Update's clear test stays false at start.
	/// </summary>
	public float mytime3 = 50;
	/// <summary>
	/// Multiplier on every tick-based payout. findparts copies it from the policecar object or
	/// falls back to 1.
	/// </summary>
	public int policemultiplier = 1;
	/// <summary>
	/// Stunt tick counter. It advances only while a stunt runs and is reset to 0 when the stunt
	/// finishes, so a value above 0 marks a stunt in progress for the landing and crash checks.
	/// </summary>
	public float mytime4;
	/// <summary>
	/// Power-wheelie ticks, counted during a wheelie only on steps with speed above 250, so those
	/// ticks are also in mytime. It is zeroed only when both wheels are down.
	/// </summary>
	public float mytime5;
	/// <summary>
	/// 1 when the current wheelie or endo began fewer than 40 steps after the last counted landing.
	/// It raises the payout by 1.2×.
	/// </summary>
	public int bonus;
	/// <summary>
	/// Gate for FixedUpdate, set to 1 at the end of findparts once the scene references have been
	/// looked up.
	/// </summary>
	public int ready;
	public int restored;
	/// <summary>
	/// Set to 1 after a paid wheelie or endo, so the next both-wheels step restarts the mytime3
	/// combo window.
	/// </summary>
	public int keulittu;
	public int eturengasvoima;

	/// <summary>
	/// Set when a wheelie passes 30 ticks. OnCollisionEnter2D grades the next "maa" contact only
	/// while it is 1, then clears it.
	/// </summary>
	public int eturengasoliylhaal;
	public int takarengasoliylhaal;
	public int stunt;
	public GameObject stuntosa1;
	public GameObject stuntosa2;

	public GameObject landingtext;
	public GameObject policetext;
	public GameObject stuntbutton;
	public GameObject currentwheelie;
	/// <summary>
	/// Set to 1 on any step with both wheels off the ground, and cleared on the next both-wheels
	/// step, where it also restarts mytime3.
	/// </summary>
	public int kaviilmassa;
	public int randomstunt;
	/// <summary>
	/// 0 before the first stunt of an airborne spell and 1 after it. The second stunt uses a fixed
	/// pose, runs twice as long and pays 300 instead of 100. It is reset when both wheels are down.
	/// </summary>
	public int trikkitehty;
	/// <summary>
	/// Coins earned this run. It starts at 500 in Start, and each tick payout adds to it alongside
	/// the saved coin total.
	/// </summary>
	public int roundcoins = 500;
	public int roundcoinsenkka = 500;
	public int	 expertmode;
	public GameObject sounds3;
	public GameObject bikespawn;
	public int moponumero;
	public float mopoenkka;
	public GameObject katumies;
	/// <summary>
	/// Net lean steps while airborne: −1 per lean-back step and +1 per lean-forward step, each with
	/// a 4° Rotate of mopo. Beyond ±60 on landing it pays the 200-coin flip bonus, and it is reset
	/// on every both-wheels step.
	/// </summary>
	public int rotatearvo;
	/// <summary>
	/// Local pose of katumies, taken in findparts and written back on every airborne step.
	/// </summary>
	public Vector3 katumiesrotation;
	public Vector3 katumiesposition;
	/// <summary>
	/// Mass and gravityScale of this body and takarengas, read in Start; the 3f initialisers apply
	/// only until then.
	/// </summary>
	public float entinenetumassa = 3f;
	public float entinentakamassa = 3f;
	public float entinenetugrav = 3f;
	public float entinentakagrav = 3f;
	
	void Start ()
	{
	roundcoins = 500;
	maa = PlayerPrefs.GetInt ("maa");
	
	moponumero = PlayerPrefs.GetInt ("mopo");

	coins = PlayerPrefs.GetInt ("coins");

	myrecordexpert = PlayerPrefs.GetFloat ("myrecordexpert");
	

	myrecord = PlayerPrefs.GetFloat ("myrecord");
		myrecord2 = PlayerPrefs.GetFloat ("myrecord2");
		myrecord3 = PlayerPrefs.GetFloat ("myrecord3");
		totalwheelies = PlayerPrefs.GetFloat ("totalwheelies");
		
		roundcoinsenkka = PlayerPrefs.GetInt ("roundcoinsenkka");

		expertmode = PlayerPrefs.GetInt ("expertmode");

		// Threshold on the saved total ticks (40000 ticks is 800 s at the 0.02 factor); above it
		// restart's isold is called.
		if (totalwheelies > 40000) {
			GameObject.Find ("restart").GetComponent<restart> ().isold ();
		}

		// takarengas is read here before findparts reassigns it, so it must already be set on the
		// component when Start runs.
		entinenetumassa = GetComponent<Rigidbody2D>().mass;
		entinentakamassa = takarengas.GetComponent<Rigidbody2D>().mass;
		entinenetugrav = GetComponent<Rigidbody2D>().gravityScale;
		entinentakagrav = takarengas.GetComponent<Rigidbody2D>().gravityScale;
		// Records are ticks shown as seconds. "#.#" prints nothing for 0, so an unset record shows
		// an empty number before " S.".
		GameObject.Find ("wheelie record").GetComponent<Text> ().text = "Wheelie record: " + (myrecord * 0.02f).ToString ("#.#") + " S.";
		GameObject.Find ("powerwheelie record").GetComponent<Text> ().text = "Powerwheelie record: " + (myrecord3 * 0.02f).ToString ("#.#") + " S.";

		GameObject.Find ("endo record").GetComponent<Text> ().text = "Endo record: " + (myrecord2 * 0.02f).ToString ("#.#") + " S.";
		GameObject.Find ("total wheelie").GetComponent<Text> ().text = "Total wheelies: "+(totalwheelies * 0.02f).ToString ("#.#") + " S.";
		GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString();
		// Splits the saved tick total into minutes and remainder: 7500 ticks gives 2 minutes and
		// 1500 ticks, shown as "2 Min. 30 S.".
		while (totalwheelies >= 3000) {
			
				totalwheelieminutes++;
				totalwheelies = totalwheelies - 3000;
			}
			GameObject.Find ("total wheelie").GetComponent<Text> ().text = "Total wheelies: " + totalwheelieminutes + " Min. " + (totalwheelies * 0.02f).ToString ("#.#") + " S.";

		
		currentwheelie = GameObject.Find ("current wheelie");
		mytime3 = 50;
		
		mytime = 0;
		mytime2 = 0;
		// findparts waits a second before filling references and setting ready, so the physics
		// loop stays idle for that time.
		SendMessage("findparts");
	}

	void OnCollisionEnter2D (Collision2D collision)
	{
		// Contact with a "maali"-tagged object calls kaatuuny on katumies, whatever the wheel
		// state.
		if (collision.gameObject.tag == "maali") {
			katumies.GetComponent<katumies> ().kaatuuny ();
		}
		if (collision.gameObject.tag == "maa") {
			if (eturengasoliylhaal == 1) {
				// Grades a wheelie landing by how much the impact speed exceeds forward speed. For
				// example, magnitude 3.2 with velocity.x 2.8 gives 0.4, the top grade. The mytime4
				// == 0 test keeps out landings during a stunt.
				if (collision.relativeVelocity.magnitude - GetComponent<Rigidbody2D> ().velocity.x < 0.6f && mytime4 == 0) {
					int arvonta = UnityEngine.Random.Range (0, 3);
					if (arvonta == 0) {
						landingtext.GetComponent<Text> ().text = "Perfect landing!";
					}
					else if (arvonta == 1) {
						landingtext.GetComponent<Text> ().text = "Like a glove!";
					}
					else {
						landingtext.GetComponent<Text> ().text = "Like a PRO!";
					}
				}
				else if (collision.relativeVelocity.magnitude - GetComponent<Rigidbody2D> ().velocity.x < 1f && mytime4 == 0) {
					int arvonta = UnityEngine.Random.Range (0, 3);
					if (arvonta == 0) {
						landingtext.GetComponent<Text> ().text = "Soft landing!";
					}
					else if (arvonta == 1) {
						landingtext.GetComponent<Text> ().text = "Nice landing!";
					}
					else {
						landingtext.GetComponent<Text> ().text = "Good landing!";
					}
				}
				else if (collision.relativeVelocity.magnitude - GetComponent<Rigidbody2D> ().velocity.x > 1f && mytime4 == 0) {
					int arvonta = UnityEngine.Random.Range (0, 2);
					if (arvonta == 0) {
						landingtext.GetComponent<Text> ().text = "OUCH!";
					}
					else {
						landingtext.GetComponent<Text> ().text = "CAREFUL!";
					}
					sounds3.GetComponent<sound1> ().soitarengas ();
				}
				else if (mytime4 > 0) {
					landingtext.GetComponent<Text> ().text = "Crash!!";
				}
			}
			// Cleared on every "maa" contact, so only the first ground hit after a wheelie is
			// graded.
			eturengasoliylhaal = 0;
		}
	}
	
	
	/// <summary>
	/// Waits one second, then looks up by name the scene objects FixedUpdate relies on. Setting
	/// ready last keeps FixedUpdate idle until every lookup has run.
	/// </summary>
	public IEnumerator findparts()
	{
		yield return new WaitForSeconds(1f);
		
		nopeusnayttoobjekti = GameObject.Find ("nopeusmittari");
		takarengas = GameObject.Find ("takarengas");
		mopo = GameObject.Find ("mopo");
		kaasupolin = GameObject.Find ("gasbutton");
		gyroobject = GameObject.Find ("Main Camera");
		bikespawn = GameObject.Find ("bikespawn");
		bottom = GameObject.Find ("Bottom");
		landingtext = GameObject.Find ("landingtext");
		policetext = GameObject.Find ("policetext");
		katumies = GameObject.Find ("katumies");
		// Stores the local pose of katumies for FixedUpdate to restore while airborne.
		katumiesrotation = katumies.transform.localEulerAngles;
		katumiesposition = katumies.transform.localPosition;
		// If no policecar object or component exists, the lookup throws and the multiplier falls
		// back to 1.
		try{policemultiplier = GameObject.Find ("policecar").GetComponent<policecar> ().policemultiplier;} catch{ policemultiplier = 1;};
		stuntosa1 = GameObject.Find ("Bip001 R Thigh");
		stuntosa2 = GameObject.Find ("Bip001 R Calf");
		stuntbutton = GameObject.Find ("stuntbutton");
		sounds3 = GameObject.Find ("sound3");
		
		ready = 1;
	}
	
	/// <summary>
	/// One physics step. Its blocks run in a fixed order: stunt animation, terrain tuning from last
	/// step's speed, speed and blur refresh, the ground test, then wheelie, endo, both-down and
	/// airborne handling, and finally lean forces.
	/// </summary>
	void FixedUpdate ()
	
	{
		if (ready == 1) {
			// First stunt of an airborne spell. It holds one of three leg poses chosen by
			// createstunt, with the stunt button disabled, until mytime4 passes 50.
			if(stunt == 1 && trikkitehty == 0) {
				mytime4++;
				stuntbutton.GetComponent<Button>().interactable = false;
				if (randomstunt == 0) {
					stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(0,80,-130);
					stuntosa2.GetComponent<Transform>().localEulerAngles = new Vector3(-90,0,0);
				}
				else if (randomstunt == 1) {
					stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(0,180,30);
					stuntosa2.GetComponent<Transform>().localEulerAngles = new Vector3(0,0,0);
				}
				else {
					stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(0,200,-155);
					stuntosa2.GetComponent<Transform>().localEulerAngles = new Vector3(0,0,30);
				}
				// At 51 ticks the stunt ends, the leg returns to its riding pose, and 100 coins go
				// to both roundcoins and the saved total.
				if(mytime4 > 50) {
					stunt = 0;
					mytime4 = 0;
					trikkitehty = 1;
					
					stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(0,180,-80);
					stuntosa2.GetComponent<Transform>().localEulerAngles = new Vector3(0,0,120);

					
					// moponumero here comes from the gas button's TouchButtonTalk, not this
					// class's own field. Bikes 6 and 7 use a tilted thigh rest pose.
					if (kaasupolin.GetComponent<TouchButtonTalk> ().moponumero == 6 || kaasupolin.GetComponent<TouchButtonTalk> ().moponumero == 7) {
						stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(24,180,-80);

					}
						

					// Re-reads the saved coin total so the addition builds on whatever was stored
					// last.
					coins = PlayerPrefs.GetInt ("coins");
					
					roundcoins = roundcoins + 100;
					coins = coins + 100;
					PlayerPrefs.SetInt ("coins", coins);
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#");
					
					
					// bikespawn.coins carries the amount for the coin effect spawned next.
					GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = 100;
					GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawnstuntcoins();
					stuntbutton.GetComponent<Button>().interactable = true;
				}
			}
			// A second stunt in the same airborne spell uses a fixed pose and ends at 101 ticks,
			// paying 300.
			if(stunt == 1 && trikkitehty == 1) {
				mytime4++;
				stuntbutton.GetComponent<Button>().interactable = false;
				stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(0,200,-155);
				stuntosa2.GetComponent<Transform>().localEulerAngles = new Vector3(0,0,30);
				
				if(mytime4 > 100) {
					stunt = 0;
					mytime4 = 0;
					trikkitehty = 0;
					
					stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(0,180,-80);
					stuntosa2.GetComponent<Transform>().localEulerAngles = new Vector3(0,0,120);
					if (kaasupolin.GetComponent<TouchButtonTalk> ().moponumero == 6 || kaasupolin.GetComponent<TouchButtonTalk> ().moponumero == 7) {
						stuntosa1.GetComponent<Transform>().localEulerAngles = new Vector3(24,180,-80);

					}
					coins = PlayerPrefs.GetInt ("coins");
					
					roundcoins = roundcoins + 300;
					coins = coins + 300;
					PlayerPrefs.SetInt ("coins", coins);
					GameObject.Find ("coins").GetComponent<Text> ().text = coins.ToString ("#");
					
					GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = 300;
					GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawnstuntcoins2();
					stuntbutton.GetComponent<Button>().interactable = true;
				}
			}
			// For these maa values, terrain depends on the speed band and on the current wheelie
			// length, with larger heightVariance and maxHeight the longer this body stays up. From
			// 1 to 500 ticks no branch matches and the last values stay; at 0 ticks the ground is
			// flat. For example, speed 200 and mytime 5000 give variance 2 and max height 4.
			if (maa == 0 || maa == 1 || maa == 3 || maa == 5 || maa == 6 || maa == 11) {
				
				if(nopeusnayttoluku <= 160) {
					
	if (mytime > 15000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 4f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 9f;
					}
					else if (mytime > 12000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 3f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 9f;
					}
					else if (mytime > 9000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 3f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 7f;
					}
					else if (mytime > 6000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 3f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 6f;
					} 
					else if (mytime > 4000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 2f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 5f;
					}
					else if (mytime > 2000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 1f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 3f;
					}
					
					else if (mytime > 500) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 1f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 1f;
					}
					
					if (mytime < 1) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 0f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 0f;
					}
				}
			// The fast band uses lower heights at each tier and adds an 18000-tick tier.
			if(nopeusnayttoluku > 250) {
				

				if (mytime > 18000) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 4f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 7f;
				}

				else if (mytime > 15000) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 3f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 6f;
				}
				else if (mytime > 12000) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 5f;
				}
				else if (mytime > 9000) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 4f;
				}
				else if (mytime > 6000) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 3f;
				} 
				else if (mytime > 4000) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 1f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 2f;
				}
				else if (mytime > 2000) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 1f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 1f;
				}
				
				else if (mytime > 500) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 1f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 1f;
				}
				
				if (mytime < 1) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 0f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 0f;
				}
			}

			if(nopeusnayttoluku > 160 && nopeusnayttoluku <= 250) {
				
				if (mytime > 15000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 4f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 9f;
					}
					else if (mytime > 12000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 3f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 7f;
					}
					else if (mytime > 9000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 3f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 6f;
					}
					else if (mytime > 6000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 2f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 5f;
					} 
					else if (mytime > 4000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 2f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 4f;
					}
					else if (mytime > 2000) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 1f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 2f;
					}
					
					else if (mytime > 500) {
						bottom.GetComponent<InfiniteTerrain> ().heightVariance = 1f;
						bottom.GetComponent<InfiniteTerrain> ().maxHeight = 1f;
					}
				
				if (mytime < 1) {
					bottom.GetComponent<InfiniteTerrain> ().heightVariance = 0f;
					bottom.GetComponent<InfiniteTerrain> ().maxHeight = 0f;
				}
				}
				
			}
			// On a step when mytime is exactly 40 in maa 5, a bike or a car is spawned at even
			// odds. maa 6 below does the same with the outcomes swapped.
			if (maa == 5 && mytime == 40) {
				int arvomaasto = UnityEngine.Random.Range (0, 2);
				
				if (arvomaasto == 1) {
					bikespawn.GetComponent<bikespawn> ().normalbike ();
				}
				else {
					bikespawn.GetComponent<bikespawn>().normalcar();
				}
			}
			if (maa == 6 && mytime == 40) {
				int arvomaasto = UnityEngine.Random.Range (0, 2);
				
				if (arvomaasto == 1) {
					bikespawn.GetComponent<bikespawn> ().normalcar ();
				}
				else {
					bikespawn.GetComponent<bikespawn>().normalbike();
				}
			}
		
			// maa 2 and 4 use only the wheelie ticks, and at 0 ticks they keep a base height of 2
			// rather than flat ground.
			if (maa == 2) {
				
				if(mytime > 6000) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 4f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 6f;
				}
				else if(mytime > 4000) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 3f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 5f;
				}
				
				else if(mytime > 2000) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 2f;
				}
				
				else if(mytime > 500) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 2f;
				}
				
				else if(mytime < 1) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 2f;
				}
				
				
				
			}			 
			if(maa == 4) {
				
				if(mytime > 6000) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 4f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 6f;
				}
				else if(mytime > 4000) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 3f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 5f;
				}
				
				else if(mytime > 2000) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 3f;
				}
				
				else if(mytime > 500) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 3f;
				}
				else if(mytime < 1) {
					bottom.GetComponent<InfiniteTerrain>().heightVariance = 2f;
					bottom.GetComponent<InfiniteTerrain>().maxHeight = 2f;
				}
				

			}
			// A non-numeric speed label makes Parse throw. The catch keeps the previous speed and
			// skips the blur toggle. Above 290, MotionBlur is switched on.
			try {
			nopeusnayttoluku = int.Parse (nopeusnayttoobjekti.GetComponent<Text>().text.ToString());
			if (nopeusnayttoluku > 290) {
				gyroobject.GetComponent<MotionBlur> ().blurria ();
			}
			else {
				gyroobject.GetComponent<MotionBlur> ().blurripois ();
			}	} catch {}

			
			// The ground check radius is 0.2 for bikes 0, 5, 19 and 21, and 0.3 for all others.
			if (moponumero == 0 || moponumero == 5 || moponumero == 19 || moponumero == 21) {
				isGrounded = Physics2D.OverlapCircle (GroundCheck1.position, .2f, groundLayer);
			} else {
			
					isGrounded = Physics2D.OverlapCircle (GroundCheck1.position, .3f, groundLayer);

			}
				
				
			
				
				
				
			// Wheelie: this body up, takarengas down. Each step counts a tick, plus a power tick
			// above speed 250, and sets the combo from mytime3 as it stands.
			if(isGrounded == false && takarengas.GetComponent<WheelContact>().isGrounded == true) {
					mopo.GetComponent<Rigidbody2D>().freezeRotation = false;
					takarengas.GetComponent<Rigidbody2D>().freezeRotation = false;
					GetComponent<Rigidbody2D>().freezeRotation = false;
					mytime = mytime + 1;
				if (nopeusnayttoluku > 250) {
					mytime5 = mytime5 + 1;
				}
					if (mytime3 < 40) {
						bonus = 1;
						
					} else {
						bonus = 0;
					}
					// Below 31 ticks nothing is shown. After that the run is shown, the stunt
					// button is enabled if no stunt runs, and the landing becomes gradable.
					if(mytime > 30) {
					eturengasoliylhaal = 1;
						if (stunt == 0) {
							stuntbutton.GetComponent<Button> ().interactable = true;
						}
						if(bonus == 1) {
							if(nopeusnayttoluku > 250) {
								currentwheelie.GetComponent<Text>().text = "PowerWheelie : "+ (mytime5 * 0.02f).ToString("#.#") + " S.";
							}
							else {
							currentwheelie.GetComponent<Text>().text = "Combo 2X! : "+ (mytime * 0.02f).ToString("#.#") + " S.";
							
							}
						}
						else {
							if(nopeusnayttoluku > 250) {
								currentwheelie.GetComponent<Text>().text = "PowerWheelie : "+ (mytime5 * 0.02f).ToString("#.#") + " S.";
							}
							else {
							currentwheelie.GetComponent<Text>().text = "Wheelie : "+ (mytime * 0.02f).ToString("#.#") + " S.";
							}
						}
						
					}
				
					else {
					currentwheelie.GetComponent<Text>().text = string.Empty;
					}
				}
				
				else if(isGrounded == true) {
				// Checks the power-wheelie record first, then the plain record. Both need over 30
				// ticks, and each new record is saved, updates its label, plays soitaennatys and
				// is handed to ranking.
				if (mytime5 > myrecord3 && mytime5 > 30) {
					PlayerPrefs.SetFloat ("myrecord3", mytime5);
					myrecord3 = mytime5;
					GameObject.Find ("powerwheelie record").GetComponent<Text> ().text = "Powerwheelie record: " + (myrecord3 * 0.02f).ToString ("#.#") + " S.";
					GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys();
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().enkka8 = mytime5;
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().addscoretolongestwheelie2 ();
					
				}
			

				
				if(mytime > myrecord && mytime > 30) {
					PlayerPrefs.SetFloat ("myrecord", mytime);
					myrecord = mytime;
					GameObject.Find ("wheelie record").GetComponent<Text> ().text = "Wheelie record: " + (myrecord * 0.02f).ToString ("#.#") + " S.";
					GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys();
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().enkka5 = mytime;
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().addscoretolongestwheelie ();
				
				}
				// Wheelies over 1000 ticks (20 s) are passed to ranking's enkka5moped whether or
				// not they are records.
				if (mytime > 1000) {
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().enkka5moped = mytime;
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().addscoretolongestwheeliemoped ();
				}
				// In expert mode, any run above the expert best replaces it, with no 30-tick
				// minimum.
				if (expertmode == 1 && mytime > myrecordexpert) {
					PlayerPrefs.SetFloat ("myrecordexpert", mytime);
					myrecordexpert = mytime;
					GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys();
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().experttime ();

				}
				
					if(mytime > 30) {
						// A stunt still running at touchdown (mytime4 above 1) makes katumies fall
						// and shows "Crash!", but the wheelie is still paid.
						if(mytime4 > 1) {
							GameObject.Find ("katumies").GetComponent<katumies> ().kaatuuny ();
							landingtext.GetComponent<Text>().text = "Crash!";
							
						}
					
					coins = PlayerPrefs.GetInt("coins");
					try {	
						if (bonus == 1) {
							// Pay is mytime×1.2 + mytime5×1.5 with combo, or mytime + mytime5×1.5
							// without, rounded by "#" and multiplied by policemultiplier. For
							// example, 200 ticks with 100 power ticks, combo and multiplier 2
							// gives (240+150)×2 = 780.
							roundcoins = roundcoins + int.Parse ((mytime*1.2f + mytime5 * 1.5f).ToString ("#"))*policemultiplier;
						coins = coins + int.Parse ((mytime *1.2f + mytime5 * 1.5f).ToString ("#"))*policemultiplier;

						} else {
							roundcoins = roundcoins + int.Parse ((mytime + mytime5 * 1.5f).ToString ("#"))*policemultiplier;
							coins = coins + int.Parse ((mytime + mytime5 * 1.5f).ToString ("#"))*policemultiplier;

						}
					} catch {}
					GameObject.Find ("total wheelie").GetComponent<Text>().text = "Total wheelies: 0 Min. " + (totalwheelies *0.02f).ToString ("#.#") + " S.";
					// At this point totalwheelies holds only the sub-minute remainder, so adding
					// the run and re-splitting keeps minutes and remainder consistent: 2900 + 250
					// becomes one more minute and 150.
					totalwheelies = totalwheelies + mytime;
					
					// ranking receives the total as saved before this run is added.
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().enkka6 = PlayerPrefs.GetFloat ("totalwheelies");
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().totalwheelies ();
					while (totalwheelies >= 3000) {
						
						totalwheelieminutes++;
						totalwheelies = totalwheelies - 3000;
					}
					GameObject.Find ("total wheelie").GetComponent<Text>().text = "Total wheelies: "+totalwheelieminutes + " Min. " + (totalwheelies *0.02f).ToString ("#.#") + " S.";
					
					// Saved back as a single tick count: remainder plus minutes×3000.
					PlayerPrefs.SetFloat ("totalwheelies", totalwheelies + (totalwheelieminutes * 3000));
					PlayerPrefs.SetInt("coins", coins);
					GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#");
					
					if (bonus == 1) {
					// bikespawn gets the unrounded amount for its coin effect.
					GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = (mytime*1.2f + mytime5 * 1.5f)*policemultiplier;
					}
					else {
						GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = (mytime  + mytime5 * 1.5f)*policemultiplier;
					}
					GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoins();
					keulittu = 1;
						
					}
					
					mytime = 0;
					currentwheelie.GetComponent<Text>().text = string.Empty;
				}
			// Endo: this body down, takarengas up. It is counted like a wheelie, using mytime2 and
			// the same combo test.
			if(isGrounded == true && takarengas.GetComponent<WheelContact>().isGrounded == false) {
				mopo.GetComponent<Rigidbody2D>().freezeRotation = false;
				takarengas.GetComponent<Rigidbody2D>().freezeRotation = false;
				GetComponent<Rigidbody2D>().freezeRotation = false;
				mytime2 = mytime2 + 1;
				if (mytime3 < 40) {
					bonus = 1;
					
				} else {
					bonus = 0;
				}
				
				if(mytime2 > 30) {
					if (stunt == 0) {
						stuntbutton.GetComponent<Button> ().interactable = true;
					}
					
					takarengasoliylhaal = 1;
					if(bonus == 1) {
						GameObject.Find ("current endo").GetComponent<Text>().text = "Combo 2X! : "+ (mytime2 * 0.02f).ToString("#.#") + " S.";
					}
					else {
						GameObject.Find ("current endo").GetComponent<Text>().text = "Endo : "+ (mytime2 * 0.02f).ToString("#.#") + " S.";
					}
					
				}
				
				else {
					GameObject.Find ("current endo").GetComponent<Text>().text = string.Empty;
				}
			}
				
			else if(takarengas.GetComponent<WheelContact>().isGrounded == true) {
				if(mytime2 > myrecord2 && mytime2 > 30) {
					PlayerPrefs.SetFloat ("myrecord2", mytime2);
					myrecord2 = mytime2;
					GameObject.Find ("endo record").GetComponent<Text> ().text = "Endo record: " + (myrecord2 * 0.02f).ToString ("#.#") + " S.";
					GameObject.Find ("sound1").GetComponent<sound1> ().soitaennatys();
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().enkka7 = mytime2;
					GameObject.Find ("rankingbutton").GetComponent<ranking> ().addscoretolongestendo ();
					
				}
				if(mytime2 > 30) {
					if(mytime4 > 1) {
						GameObject.Find ("katumies").GetComponent<katumies> ().kaatuuny ();
						landingtext.GetComponent<Text>().text = "Crash!";
						
					}
				
					coins = PlayerPrefs.GetInt("coins");
						try {
						if (bonus == 1) {
						// Endo pay is three coins per tick, ×1.2 with combo, times
						// policemultiplier: 100 ticks gives 300, or 360 with combo.
						roundcoins = roundcoins + int.Parse ((mytime2 * 3 * 1.2f).ToString ("#"))*policemultiplier;
							coins = coins + int.Parse ((mytime2 *3* 1.2f).ToString ("#"))*policemultiplier;

						} else {
							roundcoins = roundcoins + int.Parse ((mytime2*3).ToString ("#"))*policemultiplier;
							coins = coins + int.Parse ((mytime2*3).ToString ("#"))*policemultiplier;

						}
					} catch {}
					PlayerPrefs.SetInt("coins", coins);
					GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#");
					if (bonus == 1) {
						GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = mytime2 *3* 1.2f * policemultiplier;
					} else {
						GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = mytime2 * 3 * policemultiplier;
					}
					GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoins();
					keulittu = 1;
				}
				GameObject.Find ("current endo").GetComponent<Text>().text = string.Empty;
					
					mytime2 = 0;
			}
			// Both wheels down: pays the flip bonus, then zeroes every trick counter. This runs
			// after the payout branches above, so they read the counts first.
			if(isGrounded == true && takarengas.GetComponent<WheelContact>().isGrounded == true) {
					// More than 60 net lean steps in the air (over 240° of Rotate) in either
					// direction earns 200 saved coins; roundcoins is not changed here.
					if(rotatearvo < -60 || rotatearvo > 60)
					{
			
						coins = PlayerPrefs.GetInt("coins");
					
						
						
						
						coins = coins + 200;
						
						PlayerPrefs.SetInt("coins", coins);
						GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#");
						
						
						GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoinsvoltti ();
					
					}
				rotatearvo = 0;
					mytime2 = 0;
					mytime = 0;
					mytime5 = 0;
				trikkitehty = 0;
					mopo.GetComponent<Rigidbody2D>().freezeRotation = false;
					takarengas.GetComponent<Rigidbody2D>().freezeRotation = false;
					GetComponent<Rigidbody2D>().freezeRotation = false;
					// mytime3 counts the steps on both wheels since the last landing, from the air or
					// from a paid wheelie or endo; a wheelie or endo begun within 40 steps is a combo.
					if(kaviilmassa == 1 || keulittu == 1) {
						mytime3 = 0;
						keulittu = 0;
					}
					// Disabled on every both-wheels step. It is re-enabled only when a wheelie or
					// endo passes 30 ticks, or when a stunt completes.
					stuntbutton.GetComponent<Button>().interactable = false;
				kaviilmassa = 0;
					mytime3 = mytime3 + 1;
				}
				// Fully airborne: spin is stopped and rotation frozen on all three bodies, so mopo
				// turns only through the lean Rotate calls below. katumies is snapped back to its
				// stored pose.
				if(isGrounded == false && takarengas.GetComponent<WheelContact>().isGrounded == false) {
				GetComponent<Rigidbody2D>().angularVelocity = 0;
				takarengas.GetComponent<Rigidbody2D>().angularVelocity = 0;
				mopo.GetComponent<Rigidbody2D>().angularVelocity = 0;

					mopo.GetComponent<Rigidbody2D>().freezeRotation = true;
					takarengas.GetComponent<Rigidbody2D>().freezeRotation = true;
					GetComponent<Rigidbody2D>().freezeRotation = true;
				katumies.transform.localEulerAngles = katumiesrotation;
				katumies.transform.localPosition = katumiesposition;
				if(kaviilmassa == 0) {
					kaviilmassa = 1;
				}
				}
				// Lean back needs the gas button's toimiiny at 1. Forces apply only above speed
				// 5.1, while the airborne rotation further down is not speed-gated.
				if(floatback == 1 && kaasupolin.GetComponent<TouchButtonTalk>().toimiiny == 1) {
				if (nopeusnayttoluku > 5.1f) {
					
					if (takarengas.GetComponent<WheelContact>().isGrounded == true) {
						
						// With the gas pressed and takarengas down, this body is pushed back and
						// up and takarengas forward and down, lifting into a wheelie. The force
						// sizes depend on moponumero.
						if (kaasupolin.GetComponent<TouchButtonTalk> ().pressnow == 1) {

							if (expertmode == 0) {
								if (moponumero == 0 || moponumero == 2) {
									GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-50, 60), ForceMode2D.Force);
								}
								else if (moponumero == 3) {
									GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-20, 50), ForceMode2D.Force);
								}
								else if (moponumero == 11) {
								GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-10, 40), ForceMode2D.Force);
								}
								else {
									GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-50, 60), ForceMode2D.Force);
								}
								
								takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (20, -10), ForceMode2D.Force);
							} else
							{
								// Expert mode applies lift only while the gas button's mytime2 is
								// more than 2 below its mytimelimit, and realvaihe shrinks both
								// components: realvaihe 10 on bike 0 gives (−30, 40).
								if(kaasupolin.GetComponent<TouchButtonTalk>().mytime2 < kaasupolin.GetComponent<TouchButtonTalk>().mytimelimit - 2)
								{							
							if (moponumero == 0 || moponumero == 2) {
									GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-40+kaasupolin.GetComponent<TouchButtonTalk>().realvaihe, 50-kaasupolin.GetComponent<TouchButtonTalk>().realvaihe), ForceMode2D.Force);
							}
							else if (moponumero == 3) {
									GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-40+kaasupolin.GetComponent<TouchButtonTalk>().realvaihe, 60-kaasupolin.GetComponent<TouchButtonTalk>().realvaihe), ForceMode2D.Force);
								}
							else if (moponumero == 11) {
								GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-30+kaasupolin.GetComponent<TouchButtonTalk>().realvaihe, 50-kaasupolin.GetComponent<TouchButtonTalk>().realvaihe), ForceMode2D.Force);
								}
								
							else {

								GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-60+kaasupolin.GetComponent<TouchButtonTalk>().realvaihe, 70-kaasupolin.GetComponent<TouchButtonTalk>().realvaihe), ForceMode2D.Force);
							}
								
							
							
							takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (20, -10), ForceMode2D.Force);
							}
						}
						}
						
						
						else if (expertmode == 0){
							if (moponumero == 0 || moponumero == 2 || moponumero == 17 || moponumero == 18 || moponumero == 19 || moponumero == 21) {
								GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-30, 60), ForceMode2D.Force);
							}
							else {
							GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-50, 90), ForceMode2D.Force);
							}
							
							takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (10, 0), ForceMode2D.Force);
						}
						else {
							if (moponumero == 0 || moponumero == 2 || moponumero == 17 || moponumero == 18 || moponumero == 19 || moponumero == 21 || moponumero == 23 || moponumero == 25 || moponumero == 20 || moponumero == 13) {
								GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-20, 20), ForceMode2D.Force);
							}
							else if (moponumero == 22 || moponumero == 24) {
								GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-36, 36), ForceMode2D.Force);
							}
							else {
								GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-30, 30), ForceMode2D.Force);
							}
							
							takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (10, 0), ForceMode2D.Force);
						}
					
					
				}
					else if (isGrounded == true) {
						
						if (kaasupolin.GetComponent<TouchButtonTalk> ().pressnow == 1) {
							takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-80, -80), ForceMode2D.Force);
						} else {
							takarengas.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-70, -70), ForceMode2D.Force);
						}
						
					}
				}
				// Each airborne lean-back step turns mopo −4° about x and counts rotatearvo down.
				if(isGrounded == false && takarengas.GetComponent<WheelContact>().isGrounded == false) {
					mopo.transform.Rotate(-4, 0, 0);
					rotatearvo = rotatearvo - 1;
				}
			}
			// Lean forward does not check toimiiny at this level. With this body down, it lifts
			// takarengas and pushes this body back, harder when toimiiny is 1. In a wheelie, it
			// pushes this body forward and down.
			if(floatforward == 1) {
				if (nopeusnayttoluku > 5.1f) {
					
					if( isGrounded == true) {
					
						if (kaasupolin.GetComponent<TouchButtonTalk>().toimiiny == 1)
						{
							takarengas.GetComponent<Rigidbody2D>().AddForce(new Vector2(1,100), ForceMode2D.Force);
							GetComponent<Rigidbody2D>().AddForce(new Vector2(-40,0), ForceMode2D.Force);
						}
						else
						{
							takarengas.GetComponent<Rigidbody2D>().AddForce(new Vector2(1,80), ForceMode2D.Force);
							GetComponent<Rigidbody2D>().AddForce(new Vector2(-40,0), ForceMode2D.Force);
						}
					}
					
					else if(isGrounded == false && takarengas.GetComponent<WheelContact>().isGrounded == true) {
					
						if (kaasupolin.GetComponent<TouchButtonTalk>().toimiiny == 1)
						{
							GetComponent<Rigidbody2D>().AddForce(new Vector2(40,-70), ForceMode2D.Force);
						}
						else
						{
							GetComponent<Rigidbody2D>().AddForce(new Vector2(20,-60), ForceMode2D.Force);	
						}
					}
				}
				// Each airborne lean-forward step turns mopo +4° and counts rotatearvo up, so
				// holding both lean flags cancels out.
				if(isGrounded == false && takarengas.GetComponent<WheelContact>().isGrounded == false) {
					mopo.transform.Rotate(4f, 0, 0);
					rotatearvo = rotatearvo + 1;
				}
				// While takarengas is up, an object named "trails" is moved under bottom and
				// renamed "oldtrail". The rename stops Find from returning it again, so each trail
				// is handled once, together with sound3's lopetakumenpoltto.
				if(takarengas.GetComponent<WheelContact>().isGrounded == false) {
				if (GameObject.Find ("trails")) 
					{
						GameObject.Find ("trails").gameObject.transform.SetParent (bottom.transform);
						GameObject.Find ("trails").gameObject.name = "oldtrail";
						sounds3.GetComponent<sound1>().lopetakumenpoltto();
					}
				}
			}
		}
	}
	/// <summary>
	/// Pays out a wheelie or endo still in progress at one coin per tick times policemultiplier,
	/// with no combo, power or endo ×3 factors: 150 ticks with multiplier 2 adds 300. The tick
	/// counters are left as they are. The over-30 checks keep "#" from giving an empty string to
	/// Parse.
	/// </summary>
	public void checkstatus() {
		coins = PlayerPrefs.GetInt("coins");
		
		if(mytime2 > 30) {
			
			
			roundcoins = roundcoins + int.Parse (mytime2.ToString ("#"))*policemultiplier;
			
			coins = coins + int.Parse (mytime2.ToString ("#"))*policemultiplier;
			PlayerPrefs.SetInt("coins", coins);
			GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#");
			
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = mytime2 *policemultiplier;
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoins();
		}
		if(mytime > 30) {
			
			
			roundcoins = roundcoins + int.Parse (mytime.ToString ("#"))*policemultiplier;
			
			coins = coins + int.Parse (mytime.ToString ("#"))*policemultiplier;
			PlayerPrefs.SetInt("coins", coins);
			GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#");
			
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins = mytime*policemultiplier;
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawncoins();
		}
	}
	
	
	public void Update ()
	{
		// Clears the landing message 60 steps after the landing, or once the next wheelie passes
		// 100 ticks (2 s).
		if(mytime3 > 60 || mytime > 100)
		{
			landingtext.GetComponent<Text>().text = string.Empty;
		}
		
	}
	
	/// <summary>
	/// Starts a stunt, which FixedUpdate runs once ready is 1. randomstunt takes 0, 1 or 2 (the
	/// upper bound is exclusive) and picks the pose of a first stunt; a second stunt ignores it.
	/// </summary>
	public void createstunt() {
		stunt = 1;
		mytime4 = 0;
		
		randomstunt = UnityEngine.Random.Range (0, 3);
		GameObject.Find ("sound1").GetComponent<sound1>().soitaennatys();
	}
	
	
	/// <summary>
	/// Sets the flag read by FixedUpdate's lean-back block; it stays set until noleanback is
	/// called.
	/// </summary>
	public void leanback()
	{
		floatback = 1;
	}
	
	public void noleanback()
	{
		floatback = 0;
	}
	
	/// <summary>
	/// Sets the flag read by FixedUpdate's lean-forward block; it stays set until noleanforward is
	/// called.
	/// </summary>
	public void leanforward()
	{
		floatforward = 1;
	}
	
	public void noleanforward()
	{
		floatforward = 0;
	}
}
