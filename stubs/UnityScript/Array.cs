// Stand-in for UnityScript's runtime (UnityScript.Lang), which no package registry serves: only the
// growable array that the game's scripts call. See README.md.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang {

	public class Array {
		List<object> items = new List<object> ();

		public void Push (object value) {
			items.Add (value);
		}

		/// <summary>
		/// A plain array of the given element type holding the pushed values in order.
		/// </summary>
		public System.Array ToBuiltin (Type type) {
			System.Array result = System.Array.CreateInstance (type, items.Count);
			for (int i = 0; i < items.Count; i++)
				result.SetValue (items[i], i);
			return result;
		}
	}
}
