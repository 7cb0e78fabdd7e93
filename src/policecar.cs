using UnityEngine;

/// <summary>
/// The police car; eturengas multiplies wheelie and endo pay by policemultiplier.
/// </summary>
public class policecar : MonoBehaviour {
	public int policemultiplier = 1;
}
