using UnityEngine;

/// <summary>
/// Motion blur on the camera, on over 290 on the speed readout; the blur itself is the renderer's.
/// </summary>
public class MotionBlur : MonoBehaviour {

	public void blurria () {
		enabled = true;
	}
	public void blurripois () {
		enabled = false;
	}
}
