using UnityEngine;

/// <summary>
/// A traffic bike; number tells which of the three prefabs it is.
/// </summary>
public class bikee : MonoBehaviour {
	public int number;
}
