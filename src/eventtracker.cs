/*
 * Sends Unity Analytics custom events, one public method for each event. Each method builds a new
 * dictionary, fills in its parameters and passes it to Analytics.CustomEvent under an event name
 * equal to the method's own name. The class keeps no state of its own. Values that vary are read
 * from PlayerPrefs at the moment of the call, so each event reports whatever was last saved.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Analytics;
using System.Collections.Generic;


public class eventtracker : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	


	public void rankinglistaan(){

		string nimi = "rankinglistaan";
		// A fresh dictionary is made on each call. Add throws on a duplicate key, so each key can
		// appear only once per event.
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		// The parameter's key repeats the event name and its value is empty, so the event carries
		// no data beyond the fact that the call happened.
		parametrit.Add("rankinglistaan", "");
		Analytics.CustomEvent(nimi, parametrit);

	}

	public void rahaosto1(){

		
		string nimi = "rahaosto1";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("rahaosto1", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void rahaosto2(){
		
		
		string nimi = "rahaosto2";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("rahaosto2", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void rahaosto3ads(){
		
		
		string nimi = "rahaosto3ads";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("rahaosto3ads", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void bikesiin(){
		
		
		string nimi = "bikesiin";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so a missing coins or mopo
		// entry is reported as 0 rather than failing.
		parametrit.Add("coinssei", PlayerPrefs.GetInt("coins"));
		parametrit.Add("bike", PlayerPrefs.GetInt("mopo"));
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void tracks(){
		
		
		string nimi = "tracks";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		// Reports whatever was last saved under maa; if nothing was saved yet, the value is 0.
		parametrit.Add("track", PlayerPrefs.GetInt("maa"));
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void invitee(){
		
		
		string nimi = "invitee";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("invitee", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void faceleaderiin(){
		
		
		string nimi = "faceleaderiin";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("faceleaderiin", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void experttiin(){
		
		
		string nimi = "experttiin";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("experttiin", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void sharee(){
		
		
		string nimi = "sharee";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("sharee", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void doublecoins(){
		
		
		string nimi = "doublecoins";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		// The same PlayerPrefs coins value goes out here under the key coins, but bikesiin sends
		// it under coinssei.
		parametrit.Add("coins", PlayerPrefs.GetInt("coins"));
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void restart(){
		
		
		string nimi = "restart";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		parametrit.Add("restart", "");
		Analytics.CustomEvent(nimi, parametrit);
	}
	public void playday(){
		
		
		string nimi = "playday";
		IDictionary<string, object> parametrit = new Dictionary<string, object>();
		// howmanyday is read only; nothing in this class writes it.
		parametrit.Add("dayis", PlayerPrefs.GetInt("howmanyday"));
		Analytics.CustomEvent(nimi, parametrit);
	}
}
