// Stand-in for Boo's runtime (Boo.Lang), which Unity's script compilers lean on and which no
// package registry serves: only the string joining that the game's scripts call. See README.md.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime {

	public static class RuntimeServices {

		public static string op_Addition (string lhs, string rhs) {
			return lhs + rhs;
		}

		public static string op_Addition (string lhs, object rhs) {
			return lhs + Text (rhs);
		}

		public static string op_Addition (object lhs, string rhs) {
			return Text (lhs) + rhs;
		}

		// Numbers as Unity prints them: 0.5, 1, 3000.
		static string Text (object value) {
			return Convert.ToString (value, CultureInfo.InvariantCulture);
		}
	}
}
