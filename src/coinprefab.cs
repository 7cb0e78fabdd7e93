/*
 * Destroys its object on the 51st fixed update, about one second at the default 0.02 s step.
 */
using UnityEngine;

public class coinprefab : MonoBehaviour {
	public float mytime;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		mytime=mytime+1;
		if (mytime > 50) {
			Destroy(this.gameObject);
		}
	}
}
