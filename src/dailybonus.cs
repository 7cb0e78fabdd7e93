/*
 * Grants a daily reward. Start triggers timee, which waits for a web request, takes the day of
 * month from its Date header or the local clock, and compares it with the day stored in
 * PlayerPrefs. On a new day it raises the stored count of bonus days, sets "howmany" to 5, and
 * shows the bonus panel with that day's tile in green. It then pays coins or sets a bonusbike
 * flag, and shows or removes the coin offer panel. playday on eventtracker is called at the end
 * either way.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class dailybonus : MonoBehaviour {
	public string dayis = "";
	public string lastday="";
	public string internetday="";
	public string todaysDates="";
	public string todaysDates3="";
	/// <summary>
	/// Number of bonus days granted; this class only raises it, and its value picks the reward.
	/// </summary>
	public int howmanyday;
	public int coins;

	public IEnumerator timee () {
		// Only the response headers are used; the yield holds the method until the request
		// completes.
		WWW www = new WWW("http://www.microsoft.com"); 
		yield return www;
		string dateHeader;
		// With no headers or no Date header, the string stays empty, and the split below then
		// falls back to the local day.
		if (www.responseHeaders == null || !www.responseHeaders.TryGetValue("date", out dateHeader) || dateHeader == null) {
			dateHeader = "";
		}
		todaysDates = dateHeader;
		
		// The Date header reads like "Sun, 06 Nov ...", so the second word is the day of month, kept
		// without its leading zero as the clock writes it. An empty header gives a single word and
		// the index throws, which selects the local day.
		string[] words = todaysDates.Split(' ');
		try {
			internetday=words[1].TrimStart('0');
		}catch {
			internetday=System.DateTime.Now.Day.ToString();
		}
		
		if (PlayerPrefs.HasKey("howmanyday")) {
			howmanyday=PlayerPrefs.GetInt("howmanyday");
		}else{
			howmanyday=0;
		}
		dayis=internetday;
		// On the first run today is stored as lastday, so the comparison below matches and no
		// bonus is given that day.
		if (PlayerPrefs.HasKey("lastday")) {
			lastday=PlayerPrefs.GetString("lastday");
		}else{
			lastday=dayis;
			PlayerPrefs.SetString("lastday",lastday);
		}

		// Only the day number is compared, so any change counts as a new day however long the gap.
		// "5" then "6" gives a bonus, but "5" again a month later does not.
		if (lastday != dayis) {
			howmanyday++;
		if (GameObject.Find("restart").GetComponent<restart>().isoldnow == 0) {
			PlayerPrefs.SetInt("howmany",5);
			GameObject.Find("lifetext").GetComponent<Text>().text = "5";			
		}else{
			PlayerPrefs.SetInt("howmany",5);
			GameObject.Find("lifetext").GetComponent<Text>().text = "5";
		}
			// Errors from fill5 are ignored so the reward still follows.
			try {
				GameObject.Find ("restart").GetComponent<restart> ().fill5 ();
			} catch {
			}
			// Saved before the reward, so a failure later in this branch cannot make the same day
			// count again.
			PlayerPrefs.SetString ("lastday", dayis);
			GameObject.Find ("dailybonus").GetComponent<Transform> ().localPosition = new Vector3 (0.0f, -20.0f, 0.0f);
			GameObject.Find ("dailybonus").transform.GetChild (0).gameObject.SetActive (true);
			PlayerPrefs.SetInt ("howmanyday", howmanyday);
			// Rewards by count: 5000 coins on day 1, 10000 on day 2, and 20000 on days 3, 4 and 6
			// to 8. Days 9, 11 to 13 and every day after 14 give 30000. Days 5, 10 and 14 set
			// bonusbike1, 2 and 3 instead. Each coin reward rereads the stored total before
			// adding.
			if (howmanyday == 1) {
				GameObject.Find ("dailyday1").GetComponent<Image> ().color = Color.green;
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 5000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 2) {
				GameObject.Find ("dailyday2").GetComponent<Image> ().color = Color.green;	
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 10000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 3) {
				GameObject.Find ("dailyday3").GetComponent<Image> ().color = Color.green;
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 20000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 4) {
				GameObject.Find ("dailyday4").GetComponent<Image> ().color = Color.green;	
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 20000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 5) {
				GameObject.Find ("dailyday5").GetComponent<Image> ().color = Color.green;
				PlayerPrefs.SetInt ("bonusbike1", 1);
			} else if (howmanyday == 6) {
				GameObject.Find ("dailyday6").GetComponent<Image> ().color = Color.green;	
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 20000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 7) {
				GameObject.Find ("dailyday7").GetComponent<Image> ().color = Color.green;
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 20000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 8) {
				GameObject.Find ("dailyday8").GetComponent<Image> ().color = Color.green;	
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 20000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 9) {
				GameObject.Find ("dailyday9").GetComponent<Image> ().color = Color.green;
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 30000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 10) {
				GameObject.Find ("dailyday10").GetComponent<Image> ().color = Color.green;	
				PlayerPrefs.SetInt ("bonusbike2", 1);
			} else if (howmanyday == 11) {
				GameObject.Find ("dailyday11").GetComponent<Image> ().color = Color.green;
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 30000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 12) {
				GameObject.Find ("dailyday12").GetComponent<Image> ().color = Color.green;	
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 30000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 13) {
				GameObject.Find ("dailyday13").GetComponent<Image> ().color = Color.green;
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 30000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			} else if (howmanyday == 14) {
				GameObject.Find ("dailyday14").GetComponent<Image> ().color = Color.green;	
				PlayerPrefs.SetInt ("bonusbike3", 1);
			} else if (howmanyday > 14) {
				// Every day after 14 lights the same dailyday15 tile.
				GameObject.Find ("dailyday15").GetComponent<Image> ().color = Color.green;	
				coins = PlayerPrefs.GetInt ("coins");
				coins = coins + 30000;
				PlayerPrefs.SetInt ("coins", coins);
				GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString ("#");
			}
			// From day 14 on, bonusbike3 is set again on every bonus day.
			if (howmanyday > 13) {
				PlayerPrefs.SetInt ("bonusbike3", 1);
			}
			
			// Any missing object or component throws here and is swallowed, skipping the rest of
			// this block.
			try {
			// Offer days are 3, 6, 8 and 13. The panel is moved on screen, the store's
			// doublecoinsis is set to 1 and three price labels are rewritten.
			if (howmanyday==3){
				GameObject.Find ("coinoffers").GetComponent<Transform>().localPosition = new Vector3(0.0f,-20.0f,0.0f);
					GameObject.Find("store").GetComponent<Soomla.Store.Example.Store>().doublecoinsis=1;
					GameObject.Find("buytext1").GetComponent<Text>().text = "400 000 coins\n 1.99€";
					GameObject.Find("buytext2").GetComponent<Text>().text = "2 000 000 coins\n 7.99€";
					GameObject.Find("buytext4").GetComponent<Text>().text = "20 000 000 coins\n 19.99€";
			}else if (howmanyday==6){
				GameObject.Find ("coinoffers").GetComponent<Transform>().localPosition = new Vector3(0.0f,-20.0f,0.0f);
					GameObject.Find("store").GetComponent<Soomla.Store.Example.Store>().doublecoinsis=1;
					GameObject.Find("buytext1").GetComponent<Text>().text = "400 000 coins\n 1.99€";
					GameObject.Find("buytext2").GetComponent<Text>().text = "2 000 000 coins\n 7.99€";
					GameObject.Find("buytext4").GetComponent<Text>().text = "20 000 000 coins\n 19.99€";
			}else if (howmanyday==8){
				GameObject.Find ("coinoffers").GetComponent<Transform>().localPosition = new Vector3(0.0f,-20.0f,0.0f);
					GameObject.Find("store").GetComponent<Soomla.Store.Example.Store>().doublecoinsis=1;
					GameObject.Find("buytext1").GetComponent<Text>().text = "400 000 coins\n 1.99€";
					GameObject.Find("buytext2").GetComponent<Text>().text = "2 000 000 coins\n 7.99€";
					GameObject.Find("buytext4").GetComponent<Text>().text = "20 000 000 coins\n 19.99€";
			}else if (howmanyday==13){
				GameObject.Find ("coinoffers").GetComponent<Transform>().localPosition = new Vector3(0.0f,-20.0f,0.0f);
					GameObject.Find("store").GetComponent<Soomla.Store.Example.Store>().doublecoinsis=1;
					GameObject.Find("buytext1").GetComponent<Text>().text = "400 000 coins\n 1.99€";
					GameObject.Find("buytext2").GetComponent<Text>().text = "2 000 000 coins\n 7.99€";
					GameObject.Find("buytext4").GetComponent<Text>().text = "20 000 000 coins\n 19.99€";
			}else{
				// On other bonus days the offer panel object is destroyed; on days without a bonus
				// it is left as it is.
				Destroy(GameObject.Find("coinoffers").gameObject);
			}
			} catch {}
			
		}
	// Runs once the request finishes, whether or not a bonus was granted.
	GameObject.Find ("eventtracker").GetComponent<eventtracker> ().playday ();
	}
	void Start () {
		// Calls timee by name through SendMessage on this object.
		gameObject.SendMessage("timee");
	}
	
}
