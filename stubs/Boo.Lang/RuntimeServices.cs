// Stand-in for Boo.Lang's runtime, not the real library: only the operator that UnityScript code
// converted to C# calls, doing the concatenation for real.
namespace Boo.Lang.Runtime {

	public static class RuntimeServices {

		// The "+" of a string and any value: the value's text appended to the string.
		public static string op_Addition (string lhs, object rhs) {
			return lhs + rhs;
		}
	}
}
