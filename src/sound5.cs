using UnityEngine;

public class sound5 : MonoBehaviour {
	public AudioClip fire; 
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Plays fire as a one-shot, overlapping anything already playing.
	/// </summary>
	public void soitafire()
	{
		GetComponent<AudioSource>().PlayOneShot(fire);
	}
}
