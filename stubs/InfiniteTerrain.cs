// Stand-in for the terrain component on the ground objects: it keeps the two settings that the
// game's scripts change as a wheelie goes on; it makes no terrain.
using UnityEngine;

public class InfiniteTerrain : MonoBehaviour {
	public float heightVariance;
	public float maxHeight;
}
