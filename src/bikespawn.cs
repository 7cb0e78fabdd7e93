/*
 * Sets up a level from two saved choices, then acts as a spawner that other code calls during
 * play. Start reads a terrain index from PlayerPrefs key "maa" and a vehicle index from key
 * "mopo". It picks a random sky sprite, switches children of "backterrainholder" on or off, may
 * add an ofroad prefab named "Bottom2", and instantiates a vehicle prefab named "mopo" at
 * "spawnplace". The public methods later create text popups under "Canvas" or place traffic
 * relative to the object named "mopo", so they depend on Start having created it first. Most scene
 * objects are found with GameObject.Find by name on every call, so renaming them breaks these
 * lookups.
 */
using UnityEngine;
using UnityEngine.UI;
public class bikespawn : MonoBehaviour {
	/// <summary>
	/// Vehicle index read in Start. GetInt returns 0 when the key was never saved, which selects
	/// the first branch. Values outside 0 to 29 match no branch and spawn no vehicle.
	/// </summary>
	public int moponumero;
	/// <summary>
	/// Vehicle prefabs. Start instantiates one of them according to moponumero, and each branch
	/// names its prefab explicitly.
	/// </summary>
	public GameObject mopo0;
	public GameObject mopo1;
	public GameObject mopo2;
	public GameObject mopo3;
	public GameObject mopo4;
	public GameObject mopo5;
	public GameObject mopo6;


	public GameObject mopo8;
	public GameObject mopo9;
	public GameObject mopo11;
	public GameObject mopo12;
	public GameObject mopo13;


	public GameObject mopo15;

	public GameObject mopo16;
	public GameObject mopo17;
	public GameObject mopo18;
	public GameObject mopo19;
	public GameObject mopo20;
	public GameObject mopo21;
	public GameObject mopo22;
	public GameObject mopo23;
	public GameObject mopo24;
	public GameObject mopo25;
	public GameObject mopo26;
	public GameObject mopo27;
	public GameObject mopo28;
	public GameObject mopo29;
	/// <summary>
	/// Three traffic bike prefabs picked at random by normalbike. Each must carry a bikee
	/// component, since normalbike writes its number field.
	/// </summary>
	public GameObject bikee;
	public GameObject bikee2;
	public GameObject bikee3;
	/// <summary>
	/// Car prefab placed ahead of the vehicle by normalcar.
	/// </summary>
	public GameObject car;
	/// <summary>
	/// Terrain prefabs added by Start for terrain indexes 7, 8 and 9 respectively.
	/// </summary>
	public GameObject ofroad1;
	public GameObject ofroad2;
	public GameObject ofroad3;
	/// <summary>
	/// Prefab attached under the object named "licenceplate" by teelicencerikki.
	/// </summary>
	public GameObject licencerikki;

	/// <summary>
	/// Amount shown by spawncoins and spawncoinspoltto; it holds whatever value was last assigned
	/// to this public field. The "#" format rounds to a whole number, so 149.6 shows as "+150
	/// Coins", while 0 yields an empty digit string and shows "+ Coins".
	/// </summary>
	public float coins;
	public GameObject coinprefab;
	/// <summary>
	/// Random draw made in Start. 1 and 2 pick the first two sky sprites, and 0 falls to the else
	/// branch and picks the third.
	/// </summary>
	public int randomsky;
	public Sprite SkyBackground1;
	public Sprite SkyBackground2;
	public Sprite SkyBackground3;
	/// <summary>
	/// Sprite that Start places on hidasmittariobjekti's Image for some vehicle indexes.
	/// </summary>
	public Sprite mittarihidas;
	/// <summary>
	/// Must hold an Image component, because Start calls GetComponent&lt;Image&gt;() on it.
	/// </summary>
	public GameObject hidasmittariobjekti;
	/// <summary>
	/// Terrain index from key "maa". It decides which backterrainholder children are shown and
	/// whether an ofroad prefab is added.
	/// </summary>
	public int TerrainIndex;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a key that was never saved, so a first run gets terrain 0 and
		// vehicle 0.
		TerrainIndex = PlayerPrefs.GetInt ("maa");
		// Random.Range with int arguments excludes the upper bound, so the result is 0, 1 or 2,
		// each about one third of the time.
		randomsky = UnityEngine.Random.Range (0, 3);
		// The object named "backgroundimage" must exist and carry a SpriteRenderer when Start
		// runs, or these lines throw.
		if (randomsky == 1) {
			GameObject.Find ("backgroundimage").GetComponent<SpriteRenderer> ().sprite = SkyBackground1;	
		} else if (randomsky == 2) {
			GameObject.Find ("backgroundimage").GetComponent<SpriteRenderer> ().sprite = SkyBackground2;

		} else {
			GameObject.Find ("backgroundimage").GetComponent<SpriteRenderer> ().sprite = SkyBackground3;

		}
		// Children are addressed by sibling index, so backterrainholder must keep at least five
		// children in this order. GetChild throws for an index at or beyond the child count.
		if (TerrainIndex == 0) {
			GameObject.Find ("backterrainholder").transform.GetChild (2).gameObject.SetActive (false);
			GameObject.Find ("backterrainholder").transform.GetChild (4).gameObject.SetActive (true);
			// After these two renames, child 4 carries the name "Bottom" and child 2 carries
			// "Bottom333", so a later search for "Bottom" cannot match child 2.
			GameObject.Find ("backterrainholder").transform.GetChild (4).gameObject.name = "Bottom";
			GameObject.Find ("backterrainholder").transform.GetChild (2).gameObject.name = "Bottom333";
			GameObject.Find ("backterrainholder").transform.GetChild (3).gameObject.SetActive (true);
		
		} else if (TerrainIndex == 2 || TerrainIndex == 3 || TerrainIndex == 4 || TerrainIndex == 6 || TerrainIndex == 7 || TerrainIndex == 8 || TerrainIndex == 9|| TerrainIndex == 10) {
			// Indexes 2, 3, 4 and 6 to 10 show child 0. Every other index except 0, for example 1,
			// 5 or 11, falls to the else branch and shows child 1.
			GameObject.Find ("backterrainholder").transform.GetChild (0).gameObject.SetActive (true);
		} else {
			GameObject.Find ("backterrainholder").transform.GetChild (1).gameObject.SetActive (true);
		}
		// This chain runs independently of the one above. Index 7, 8 or 9 therefore already has
		// child 0 enabled, then also has child 2 disabled and an ofroad instance added.
		if (TerrainIndex == 7) {
			GameObject.Find ("backterrainholder").transform.GetChild (2).gameObject.SetActive (false);

			// The Canvas pose passed to Instantiate is overwritten right after. The new object has
			// no parent, so localPosition sets its world position directly to (403, 0.6, 218.9),
			// and its rotation is zeroed.
			GameObject trms = (GameObject)Instantiate (ofroad1, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			trms.transform.localPosition = new Vector3 (403,0.6f,218.9f);
			trms.transform.localEulerAngles = new Vector3 (0, 0, 0f);
			// Replaces the "(Clone)" suffix Unity appends to instance names, giving a fixed name
			// that a Find by name can match.
			trms.name = "Bottom2";
		} else if (TerrainIndex == 8) {
			GameObject.Find ("backterrainholder").transform.GetChild (2).gameObject.SetActive (false);

			GameObject trms2 = (GameObject)Instantiate (ofroad2, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			trms2.transform.localPosition = new Vector3 (403,0.6f,218.9f);
			trms2.transform.localEulerAngles = new Vector3 (0, 0, 0f);
			trms2.name = "Bottom2";
		} else if (TerrainIndex == 9) {
			GameObject.Find ("backterrainholder").transform.GetChild (2).gameObject.SetActive (false);

			GameObject trms3 = (GameObject)Instantiate (ofroad3, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			trms3.transform.localPosition = new Vector3 (403,0.6f,218.9f);
			trms3.transform.localEulerAngles = new Vector3 (0, 0, 0f);
			trms3.name = "Bottom2";
		}

		// Each branch below instantiates a prefab, moves it to spawnplace, turns it 90 degrees
		// about the y axis and names it "mopo". An index outside 0 to 29 leaves the scene with no
		// "mopo" object.
		moponumero = PlayerPrefs.GetInt ("mopo");
		if (moponumero == 0) {
			GameObject mopsi = (GameObject)Instantiate (mopo0, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			// With no parent, localPosition equals world position, so the vehicle lands exactly on
			// spawnplace's world position.
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			// normalcar and normalbike search for this fixed name with GameObject.Find("mopo") to
			// place traffic ahead of the vehicle.
			mopsi.name = "mopo";
			// Only indexes 0, 2, 4, 11 and 19 swap this sprite. Nothing here restores it, so other
			// indexes keep the sprite the Image already had.
			hidasmittariobjekti.GetComponent<Image> ().sprite = mittarihidas;

		} else if (moponumero == 1) {
			GameObject mopsi = (GameObject)Instantiate (mopo1, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 2) {
			GameObject mopsi = (GameObject)Instantiate (mopo2, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
			hidasmittariobjekti.GetComponent<Image> ().sprite = mittarihidas;
		} else if (moponumero == 3) {
			GameObject mopsi = (GameObject)Instantiate (mopo3, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 4) {
			GameObject mopsi = (GameObject)Instantiate (mopo4, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
			hidasmittariobjekti.GetComponent<Image> ().sprite = mittarihidas;
		} else if (moponumero == 5) {
			GameObject mopsi = (GameObject)Instantiate (mopo5, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 6) {
			GameObject mopsi = (GameObject)Instantiate (mopo6, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 7) {
			GameObject mopsi = (GameObject)Instantiate (mopo6, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 8) {
			GameObject mopsi = (GameObject)Instantiate (mopo8, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 9) {
			GameObject mopsi = (GameObject)Instantiate (mopo1, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 10) {
			GameObject mopsi = (GameObject)Instantiate (mopo9, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 11) {
			GameObject mopsi = (GameObject)Instantiate (mopo11, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
			hidasmittariobjekti.GetComponent<Image> ().sprite = mittarihidas;
		} else if (moponumero == 12) {
			GameObject mopsi = (GameObject)Instantiate (mopo12, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 13) {
			GameObject mopsi = (GameObject)Instantiate (mopo13, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 14) {
			GameObject mopsi = (GameObject)Instantiate (mopo1, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 15) {
			GameObject mopsi = (GameObject)Instantiate (mopo15, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 16) {
			GameObject mopsi = (GameObject)Instantiate (mopo16, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 17) {
			GameObject mopsi = (GameObject)Instantiate (mopo17, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 18) {
			GameObject mopsi = (GameObject)Instantiate (mopo18, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 19) {
			GameObject mopsi = (GameObject)Instantiate (mopo19, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
			hidasmittariobjekti.GetComponent<Image> ().sprite = mittarihidas;
		} else if (moponumero == 20) {
			GameObject mopsi = (GameObject)Instantiate (mopo20, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 21) {
			GameObject mopsi = (GameObject)Instantiate (mopo21, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 22) {
			GameObject mopsi = (GameObject)Instantiate (mopo22, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 23) {
			GameObject mopsi = (GameObject)Instantiate (mopo23, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 24) {
			GameObject mopsi = (GameObject)Instantiate (mopo24, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 25) {
			GameObject mopsi = (GameObject)Instantiate (mopo25, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 26) {
			GameObject mopsi = (GameObject)Instantiate (mopo26, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 27) {
			GameObject mopsi = (GameObject)Instantiate (mopo27, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 28) {
			GameObject mopsi = (GameObject)Instantiate (mopo28, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		} else if (moponumero == 29) {
			GameObject mopsi = (GameObject)Instantiate (mopo29, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopsi.transform.localPosition = GameObject.Find ("spawnplace").transform.position;
			mopsi.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			mopsi.name = "mopo";
		}
	}
	/// <summary>
	/// Creates a popup from coinprefab showing the coins field, so coinprefab must carry a Text
	/// component. SetParent with worldPositionStays false keeps the prefab's local values instead
	/// of converting its world pose, and the popup is then placed at local (0, -100, 0) under
	/// Canvas.
	/// </summary>
	public void spawncoins(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -100f, 0f);
		coinpopup.GetComponent<Text> ().text = "+" + coins.ToString ("#") + " Coins";
	}
	/// <summary>
	/// Same popup as spawncoins but with fixed text. It only displays the amount and changes no
	/// stored value.
	/// </summary>
	public void spawncoinsvoltti(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -100f, 0f);
		coinpopup.GetComponent<Text> ().text = "+200 Flip Coins";
	}
	/// <summary>
	/// Spawns the car 16 units along +x and 1 unit up from "mopo", turned -19.89 degrees about y.
	/// For a vehicle at (10, 2, 0), the car appears at (26, 3, 0). Find returns null when no "mopo"
	/// exists, so this must run after Start created one.
	/// </summary>
	public void normalcar(){
		GameObject normalbitch =(GameObject) Instantiate (car, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		normalbitch.transform.position = GameObject.Find ("mopo").transform.position + new Vector3(16,1,0);
		normalbitch.transform.localEulerAngles = new Vector3 (0,-19.89f, 0f);
	}
		/// <summary>
		/// Parents the instance to "licenceplate" and zeroes its local position and rotation. It
		/// sits on the plate's origin and follows the plate as it moves.
		/// </summary>
		public void teelicencerikki(){
			GameObject normalbitch = (GameObject)Instantiate (licencerikki, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			normalbitch.transform.SetParent (GameObject.Find ("licenceplate").transform, false);
			normalbitch.transform.localPosition = new Vector3 (0f, 0f, 0f);
			normalbitch.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		}
	/// <summary>
	/// Range(0, 4) returns 0 to 3. 0 picks bikee and 1 picks bikee2, while both 2 and 3 fall to the
	/// else branch, so bikee3 is chosen about half the time. Each bike spawns 16 units along x, 1
	/// up and 0.1 along z from "mopo".
	/// </summary>
	public void normalbike(){
		int randomstuff = UnityEngine.Random.Range (0, 4);
		if (randomstuff == 0) {
			GameObject normalbitch = (GameObject)Instantiate (bikee, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			normalbitch.transform.position = GameObject.Find ("mopo").transform.position + new Vector3 (16, 1, 0.1f);
			normalbitch.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			// number records which branch ran: 1, 2 or 3.
			normalbitch.GetComponent<bikee> ().number = 1;
		} else if (randomstuff == 1) {
			GameObject normalbitch = (GameObject)Instantiate (bikee2, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			normalbitch.transform.position = GameObject.Find ("mopo").transform.position + new Vector3 (16, 1, 0.1f);
			normalbitch.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			normalbitch.GetComponent<bikee> ().number = 2;

		} else {
			GameObject normalbitch = (GameObject)Instantiate (bikee3, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			normalbitch.transform.position = GameObject.Find ("mopo").transform.position + new Vector3 (16, 1, 0.1f);
			normalbitch.transform.localEulerAngles = new Vector3 (0, 90f, 0f);
			normalbitch.GetComponent<bikee> ().number = 3;

		}
	}
	/// <summary>
	/// The stunt popups differ from spawncoins only in their fixed text and their higher local y of
	/// -60. Two calls in quick succession place their popups at the same spot.
	/// </summary>
	public void spawnstuntcoins(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -60f, 0f);
		coinpopup.GetComponent<Text> ().text = "+100 Stunt bonus!";
	}
	public void spawnstuntcoins2(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -60f, 0f);
		coinpopup.GetComponent<Text> ().text = "+300 Combo Stunt bonus!";
	}
	public void spawnstuntcoins3(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -60f, 0f);
		coinpopup.GetComponent<Text> ().text = "+50 Clutch bomb!";
	}
	public void spawnstuntcoins4(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -60f, 0f);
		coinpopup.GetComponent<Text> ().text = "+100 Plate destroyed!";
	}
	public void spawnstuntcoins5(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -60f, 0f);
		coinpopup.GetComponent<Text> ().text = "+200 Tail to ground!";
	}

	/// <summary>
	/// Shows the coins field like spawncoins, but at the stunt popups' height of -60.
	/// </summary>
	public void spawncoinspoltto(){
		GameObject coinpopup = (GameObject)Instantiate (this.coinprefab, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
		coinpopup.transform.SetParent (GameObject.Find ("Canvas").transform, false);
		coinpopup.transform.localPosition = new Vector3 (0f, -60f, 0f);
		coinpopup.GetComponent<Text> ().text = "+" + coins.ToString ("#") + " Coins";
	}
	/// <summary>
	/// Overwrites the stored "coins" value with 4000000 rather than adding to it, and stores 1
	/// under "ispremium".
	/// </summary>
	public void givemoney(){
		PlayerPrefs.SetInt ("coins", 4000000);
		PlayerPrefs.SetInt ("ispremium", 1);
	}
}
