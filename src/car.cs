/*
 * Drives one computer car near mopo. Each physics step pushes it forward until its x speed reaches
 * startspeed, and once eturengas reports not grounded while mopo is within 2 units, that target
 * keeps rising toward maxspeed. The car removes itself beyond 30 units.
 */
using UnityEngine;

public class car : MonoBehaviour {

	public GameObject mopo;
	public float distancetomopo;
	public int IsWheelie;
	public float startspeed=8;
	public float maxspeed=14;
	public GameObject eturengas;
	public float keuliilaskuri;
	public int MapLevel;
	public int color = 1;
	

	// Use this for initialization
	void Start () {
		// Runs before this car takes the name "car", so it finds only another one; Destroy waits
		// for the frame's end, so the rest of Start still runs.
		if (GameObject.Find ("car")) {
			Destroy(this.gameObject);
		}
		MapLevel = PlayerPrefs.GetInt ("maa");
		this.gameObject.name = "car";
		mopo = GameObject.Find ("mopo");
		eturengas = GameObject.Find ("eturengas");
		// The integer Range excludes its top value, giving a speed of 7 to 9 and a color of 1 to
		// 3, where 1 leaves the materials unchanged.
		startspeed = (int)Random.Range(7,10);
		color = (int)Random.Range (1, 4);
		if (color == 2) {
			transform.FindChild ("body").GetComponent<Renderer> ().material.color = Color.blue;
			transform.FindChild ("Object01").GetComponent<Renderer> ().material.color = Color.blue;
		}else if (color == 3) {
			transform.FindChild ("body").GetComponent<Renderer> ().material.color = Color.yellow;
			transform.FindChild ("Object01").GetComponent<Renderer> ().material.color = Color.yellow;
		}
		if (MapLevel == 5) {
			maxspeed = 13;
		} else {
			maxspeed = 16;
		}
	}
	
	void FixedUpdate () {
		distancetomopo=Vector3.Distance (transform.position, mopo.transform.position);
		if (distancetomopo > 30) {
			Destroy(this.gameObject);
		}
		if (GetComponent<Rigidbody2D>().velocity.x < startspeed) {
			GetComponent<Rigidbody2D>().AddForce(new Vector2(310,0),ForceMode2D.Force);
		}
		if (distancetomopo < 2 && !eturengas.GetComponent<eturengas>().isGrounded) {
			IsWheelie=1;
		}
		// IsWheelie is never cleared, so after 10 steps the target grows by 0.2 per step; rising
		// from 8 to 16 takes about 40 steps.
		if (IsWheelie == 1) {
			keuliilaskuri=keuliilaskuri+1;
			if (keuliilaskuri > 10 && startspeed < maxspeed) {
				startspeed=startspeed+0.2f;
			}
		}
	}

}
