/*
 * On its first 2D collision, the object plays a sound and cuts itself loose from mopo. It destroys
 * mopo's spring and hinge joints whose connected body is named katumies2, raises mass and gravity,
 * and reparents itself. Then FixedUpdate destroys it after 101 steps.
 */
using UnityEngine;

public class kyytilainen : MonoBehaviour {

	public int kerran;
	public float mytime;
	// Use this for initialization
	void Start () {
	
	}
	
	public void FixedUpdate () {

		if (kerran == 1) {
			mytime++;
			if(mytime > 100){
				Destroy(this.gameObject);
			}
		}

	}


	void OnCollisionEnter2D(Collision2D collision) {
		
		
		// kerran lets this block run only once, and later collisions are ignored. It also starts
		// the countdown in FixedUpdate.
		if (kerran == 0) {
			kerran = 1;
			GameObject.Find("sound1").GetComponent<sound1>().soitaennatys();
			var spring = GameObject.Find("mopo").GetComponents<SpringJoint2D>();
			foreach (var joint in spring)
			{
				if (joint.connectedBody.gameObject.name == "katumies2")
					Destroy (joint);
			}
			var hinge = GameObject.Find ("mopo").GetComponents<HingeJoint2D> ();
			foreach (var joint in hinge)
			{
				if (joint.connectedBody.gameObject.name == "katumies2")
					Destroy (joint);
			}
		
		
			GetComponent<Rigidbody2D> ().gravityScale = 3f;
	
			GetComponent<Rigidbody2D> ().mass = 3f;
			GameObject.Find ("takarengas").GetComponent<Rigidbody2D> ().mass = 3f;
			try{
				
																	// If Bottom is missing, Find returns null and
																	// reading its gameObject throws, so the catch
																	// reparents the object under Bottom2 instead.
																	gameObject.transform.SetParent(GameObject.Find("Bottom").gameObject.transform );
			
																}
															catch{
																
																	gameObject.transform.SetParent(GameObject.Find("Bottom2").gameObject.transform );
																
															}
		}
	}
	
}
