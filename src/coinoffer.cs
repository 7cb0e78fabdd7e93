/*
 * Buttons of the coin offer panel: close hides it by moving it far off screen, openshop also
 * brings in the shop menu, and buygas spends prize coins, sets "howmany" to 5 and reloads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class coinoffer : MonoBehaviour {
	public int coins;
	public int prize = 10000;

	// Use this for initialization
	void Start () {
	
	}
	public void close() {
		GameObject.Find ("coinoffers").GetComponent<Transform>().localPosition = new Vector3(9990.0f,9990.0f,0.0f);
	}
	public void openshop() {
		GameObject.Find ("coinoffers").GetComponent<Transform>().localPosition = new Vector3(9990.0f,9990.0f,0.0f);
		GameObject.Find ("shopmenu").GetComponent<Transform>().localPosition = new Vector3(0.0f,-20.0f,0.0f);
	}
	public void buygas () {
		coins=PlayerPrefs.GetInt("coins");
		if (coins >= prize){
			coins=coins-prize;
			PlayerPrefs.SetInt("coins",coins);
			if (GameObject.Find("restart").GetComponent<restart>().isoldnow == 0) {
				PlayerPrefs.SetInt("howmany",5);
			}else{
				PlayerPrefs.SetInt("howmany",5);
			}
			// Reached only when the coins covered the price; with too few coins nothing changes.
			Application.LoadLevel(0);
		}
	}

}
