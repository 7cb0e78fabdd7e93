/*
 * Plays effect sounds on the AudioSource on the same object, each method choosing one clip. The
 * tyre burn is set as the source's looping clip, and the others play as one-shots over it.
 */
using UnityEngine;

/// <summary>
/// Effect sounds on the AudioSource beside it. The tyre burn loops until lopetakumenpoltto; the
/// others play once over whatever is playing.
/// </summary>
public class sound1 : MonoBehaviour {
	public AudioClip kumenpoltto;
	public AudioClip ennatys;
	public AudioClip blowoff;
	public AudioClip alennus;
	public AudioClip osto;
	public AudioClip licence;
	public AudioClip licence2;
	public AudioClip tail;
	public AudioClip rengas;

	/// <summary>
	/// Every call sets clip and loop again, so a later Play on this source loops the burn too.
	/// </summary>
	public void soitakumenpoltto()
	{
		GetComponent<AudioSource>().clip = kumenpoltto;
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Stop halts the looping burn clip that soitakumenpoltto set.
	/// </summary>
	public void lopetakumenpoltto()
	{
		GetComponent<AudioSource>().Stop();
	}
	public void soitaennatys()
	{
		GetComponent<AudioSource>().PlayOneShot(ennatys);
	}
	public void soitablowoff()
	{
		GetComponent<AudioSource>().PlayOneShot(blowoff);
	}
	public void soitaalennus()
	{
		GetComponent<AudioSource>().PlayOneShot(alennus);
	}
	public void soitaosto()
	{
		GetComponent<AudioSource>().PlayOneShot(osto);
	}
	public void soitalicence()
	{
		GetComponent<AudioSource>().PlayOneShot(licence);
	}
	public void soitalicence2()
	{
		GetComponent<AudioSource>().PlayOneShot(licence2);
	}
	public void soitatail()
	{
		GetComponent<AudioSource>().PlayOneShot(tail);
	}
	public void soitarengas()
	{
		GetComponent<AudioSource>().PlayOneShot(rengas);
	}
}
