/*
 * Sells five levels of one bike upgrade, keeping the current level and the highest paid level in
 * PlayerPrefs under keys built from bikenumber and UpgradeKind. Start loads both and writes the
 * next price to child 0 and "level / 5" to child 2. click buys the next level or steps back up for
 * free to one already paid, and minuspower steps down without refund.
 */
using UnityEngine;
using UnityEngine.UI;
public class buyupgrade : MonoBehaviour {
	/// <summary>
	/// 0 selects the motor keys, 2 the suspension keys, and any other value the rpm keys, in Start,
	/// click and minuspower alike.
	/// </summary>
	public int UpgradeKind;
	public int bikenumber;
	public int coins;
	public int prize=2000;
	/// <summary>
	/// Start overwrites this with the inspector value of prize, so the base price is set through
	/// prize.
	/// </summary>
	public int originalprize=2000;
	public int level=1;
	/// <summary>
	/// Highest level paid for; level drops below it through minuspower, and rising back to it costs
	/// nothing.
	/// </summary>
	public int paidlevel=1;
	
	void Start () {
		originalprize=prize;
		if (UpgradeKind == 0){
			level=PlayerPrefs.GetInt("mopo"+bikenumber+"motor");
			paidlevel=PlayerPrefs.GetInt("mopo"+bikenumber+"motorpaid");
		}else if (UpgradeKind == 2){
			level=PlayerPrefs.GetInt("mopo"+bikenumber+"suspension");
			paidlevel=PlayerPrefs.GetInt("mopo"+bikenumber+"suspensionpaid");
		}else{
			level=PlayerPrefs.GetInt("mopo"+bikenumber+"rpm");
			paidlevel=PlayerPrefs.GetInt("mopo"+bikenumber+"rpmpaid");
		}
		// A key never written reads as 0, so a new bike starts at level 1 with level 1 paid.
		if (level == 0) {
			level=1;
		}
		if (paidlevel == 0) {
			paidlevel=1;
		}
		if (level < 5 && level > 0 && level == paidlevel) {
			// Next-level price grows by 30% of base per level. With base 2000 at level 1: 2000 +
			// (2*2000*0.3) = 3200. The float is turned to text with 7 significant digits (3*2000*0.3f
			// is 1800.0001 as a float) and parsed, so a fractional product throws a FormatException.
			prize=originalprize+int.Parse(((level+1)*originalprize*0.3f).ToString("G7"));
			transform.GetChild (0).GetComponent<Text>().text = prize+"";
			transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
		}else if (level < 5 && level > 1 && level < paidlevel){
			prize=0;
			transform.GetChild (0).GetComponent<Text>().text = prize+"";
			transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
		}else if (level > 4) {
			transform.GetChild (0).GetComponent<Text>().text = "MAX";
			transform.GetChild (2).GetComponent<Text>().text = "5 / 5";
		}else{
			prize=0;
			transform.GetChild (0).GetComponent<Text>().text = prize+"";
			transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
		}
		if (level > 1) {
			transform.GetChild (3).gameObject.SetActive (true);
		}
	
	}
	
	/// <summary>
	/// Lowers only the stored current level, never below 1, and keeps the paid level, so the next
	/// click steps back up for free, matching the price 0 shown here.
	/// </summary>
	public void minuspower(){
		if (level > 1) {
			level--;
			prize=0;
			transform.GetChild (0).GetComponent<Text>().text = prize+"";
			transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
			if (UpgradeKind == 0){
				PlayerPrefs.SetInt("mopo"+bikenumber+"motor",level);
			}else if (UpgradeKind == 2){
				PlayerPrefs.SetInt("mopo"+bikenumber+"suspension",level);
			}else{
				PlayerPrefs.SetInt("mopo"+bikenumber+"rpm",level);
			}
			
			GameObject.Find ("sound1").GetComponent<sound1>().soitaalennus ();
		}
		if (level < 2) {
			transform.GetChild (3).gameObject.SetActive (false);
		}
	}
	public void click () {
		coins=PlayerPrefs.GetInt ("coins");
		// A paid buy needs level equal to paidlevel. Example with base 2000: level 1, price 3200
		// and 5000 coins give level 2, paid level 2, 1800 coins and a next price of 2000 +
		// 3*2000*0.3 = 3800.
		if (level < 5 && coins >= prize && level == paidlevel) {
			level++;
			paidlevel++;
			GameObject.Find ("sound1").GetComponent<sound1>().soitaosto ();
			if (UpgradeKind == 0){
				PlayerPrefs.SetInt("mopo"+bikenumber+"motor",level);
				PlayerPrefs.SetInt("mopo"+bikenumber+"motorpaid",paidlevel);
			}else if (UpgradeKind == 2){
				PlayerPrefs.SetInt("mopo"+bikenumber+"suspension",level);
				PlayerPrefs.SetInt("mopo"+bikenumber+"suspensionpaid",paidlevel);
			}else{
				PlayerPrefs.SetInt("mopo"+bikenumber+"rpm",level);
				PlayerPrefs.SetInt("mopo"+bikenumber+"rpmpaid",paidlevel);
			}
			coins=coins-prize;
			PlayerPrefs.SetInt("coins",coins);
			GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#");
			if (level < 5) {
				prize=originalprize+int.Parse(((level+1)*originalprize*0.3f).ToString("G7"));
				transform.GetChild (0).GetComponent<Text>().text = prize+"";
				transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
			}else{
				transform.GetChild (0).GetComponent<Text>().text = "MAX";
				transform.GetChild (2).GetComponent<Text>().text = "5 / 5";
			}
			GameObject.Find("closeoptions").GetComponent<showoptions>().changed=1;
		}else if (level < 5 && level < paidlevel) {
			level++;
			GameObject.Find ("sound1").GetComponent<sound1>().soitaalennus ();
			if (UpgradeKind == 0){
				PlayerPrefs.SetInt("mopo"+bikenumber+"motor",level);
			}else if (UpgradeKind == 2){
				PlayerPrefs.SetInt("mopo"+bikenumber+"suspension",level);
			}else{
				PlayerPrefs.SetInt("mopo"+bikenumber+"rpm",level);
			}
			
			// After the free step, the next step costs money at the paid level and is still free
			// one below it. Example with paid level 4: going from 3 to 4 shows 2000 + 5*2000*0.3 =
			// 5000, and going from 2 to 3 shows 0.
			if (level < 5 && level == paidlevel || level < 5 && level== paidlevel-1) {
				if (paidlevel == level) {
					prize=originalprize+int.Parse(((level+1)*originalprize*0.3f).ToString("G7"));
				}else{
					prize=0;
				}
				transform.GetChild (0).GetComponent<Text>().text = prize+"";
				transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
			}else if (level < 5 && level < paidlevel){
				prize=0;
				transform.GetChild (0).GetComponent<Text>().text = prize+"";
				transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
			}else{
				prize=0;
				transform.GetChild (0).GetComponent<Text>().text = "MAX";
				transform.GetChild (2).GetComponent<Text>().text = level+" / 5";
			}
			GameObject.Find("closeoptions").GetComponent<showoptions>().changed=1;
			
			
		} 

		if (level > 1) {
			transform.GetChild (3).gameObject.SetActive (true);
		}
	}
}
