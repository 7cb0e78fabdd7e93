/*
 * Button handler that looks up eturengas after one second, then forwards each click to its
 * createstunt method.
 */
using UnityEngine;
using System.Collections;

public class stuntbutton : MonoBehaviour {

	public GameObject eturengas;

	void Start () {
		gameObject.SendMessage("findparts");
	}
	
	public IEnumerator findparts()
	{
		yield return new WaitForSeconds(1);
		eturengas = GameObject.Find("eturengas");
	}

	public void click()
	{
		eturengas.GetComponent<eturengas>().createstunt();
	}
}
