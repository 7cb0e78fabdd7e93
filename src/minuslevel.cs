using UnityEngine;

public class minuslevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void click() {
			
			// Expects a buyupgrade component on the direct parent.
			transform.parent.GetComponent<buyupgrade>().minuspower();
			
		}
}
