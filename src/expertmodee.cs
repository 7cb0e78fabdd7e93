/*
 * Shows and changes the expertmode setting kept in PlayerPrefs. Start sets the Toggle from it and
 * removes gearbutton unless the mode is on and mopo is not 0, 23 or 25. click saves the toggle's
 * state and reloads scene 0, but only after Start has set ready.
 */
using UnityEngine;

public class expertmodee : MonoBehaviour {


	public int paalla;
	public int ready;
	// Use this for initialization
	void Start () {

	
		paalla = PlayerPrefs.GetInt ("expertmode");
		if (paalla == 1) {

			GameObject.Find("Toggle").GetComponent<UnityEngine.UI.Toggle>().isOn = true;
			if(PlayerPrefs.GetInt("mopo")==0 ||PlayerPrefs.GetInt("mopo")==23 || PlayerPrefs.GetInt("mopo")==25){
				Destroy(GameObject.Find("gearbutton"));
			}
		}
		else{
			
			Destroy(GameObject.Find("gearbutton"));
		}
		ready = 1;
	
	}

	public void click(){

	if (ready == 1) {
			if (GameObject.Find ("Toggle").GetComponent<UnityEngine.UI.Toggle> ().isOn == true) {

				PlayerPrefs.SetInt ("expertmode", 1);
			} else {
				PlayerPrefs.SetInt ("expertmode", 0);

			}


			Application.LoadLevel (0);
		}
	}
}
