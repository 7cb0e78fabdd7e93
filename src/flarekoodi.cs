/*
 * Makes the MeshRenderer blink. FixedUpdate counts steps in mytime, and once the count passes 20
 * it flips paalla and visibility and resets the count, so each phase lasts 21 steps.
 */
using UnityEngine;

public class flarekoodi : MonoBehaviour {

	public float mytime;
	public float paalla;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		mytime++;
		if (mytime > 20) {

			if(paalla==0){
				paalla = 1;
				GetComponent<MeshRenderer>().enabled = true;
				mytime = 0;
			}
			else{
				paalla = 0;
				GetComponent<MeshRenderer>().enabled = false;
				mytime = 0;
			}
				
		}
	}
}
