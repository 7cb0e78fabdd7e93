/*
 * When this piece touches a collider tagged maa, it plays a sound, becomes a solid physics body
 * parented under a floor object, adds 200 coins and one taillight to PlayerPrefs, and reports the
 * score. It then starts a count in FixedUpdate and destroys itself after 101 fixed steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class taillight : MonoBehaviour {

	public GameObject sound1;
	public int laskee;
	public float mytime;
	public int coins;
	public int howmany;
	public int maa;

	void Start () {
	
		sound1 = GameObject.Find("sound3");
		maa= PlayerPrefs.GetInt("maa");
	}
	public void FixedUpdate() {
		if (laskee == 1) {
			mytime+= 1;
			if (mytime > 100) {
				Destroy (gameObject);
			}
		}

	}
	void OnTriggerEnter2D(Collider2D collision)  
	{
		if (collision.tag == "maa") 
		{
			sound1.GetComponent<sound1>().soitatail();
			GetComponent<Rigidbody2D>().isKinematic= false;
			GetComponent<BoxCollider2D> ().isTrigger = false;
			// Ground values 7, 8 and 9 parent to Bottom2; every other value, including the default
			// 0, parents to Bottom.
			if (maa == 7 || maa == 8 || maa == 9) {
				gameObject.transform.SetParent(GameObject.Find ("Bottom2").transform);
			} else {
				gameObject.transform.SetParent(GameObject.Find ("Bottom").transform);
			}
			coins=  PlayerPrefs.GetInt("coins");
			coins+= 200;
			PlayerPrefs.SetInt("coins", coins);
			// Format "#" prints nothing for 0, but coins is at least 200 here.
			GameObject.Find("coins").GetComponent<Text> ().text= coins.ToString("#");
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().coins= 200;
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().spawnstuntcoins5 ();

			howmany= PlayerPrefs.GetInt("taillight");
			howmany+= 1;
			PlayerPrefs.SetInt("taillight", howmany);
			GameObject.Find("rankingbutton").GetComponent<ranking>().addscoretotaillight();
			laskee= 1;

		}
	}
}
