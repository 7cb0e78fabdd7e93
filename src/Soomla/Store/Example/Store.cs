using UnityEngine;

namespace Soomla.Store.Example {
	/// <summary>
	/// The coin store. doublecoinsis is set on the daily bonus's coin-offer days; the purchases are
	/// not in these files.
	/// </summary>
	public class Store : MonoBehaviour {
		public int doublecoinsis;
	}
}
