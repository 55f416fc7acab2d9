// Stand-in for the engine's UnityEngine.Assertions.Must.MustExtensions: as the engine does by default, a failed
// assertion writes one line to standard output and play goes on.
namespace UnityEngine.Assertions.Must {
	public static class MustExtensions {
		const float DefaultTolerance = 0.00001f;

		static void Check(bool holds, string message) {
			if (!holds) {
				// Unity's failure message also describes the failing values; this stub writes only
				// the prefix and the caller's message, so a null message logs the prefix alone.
				System.Console.WriteLine("Assertion failed. " + message);
			}
		}

		public static void MustBeTrue(this bool value, string message = null) {
			Check(value, message);
		}

		public static void MustBeFalse(this bool value, string message = null) {
			Check(!value, message);
		}

		public static void MustBeApproximatelyEqual(this float expected, float actual, string message) {
			MustBeApproximatelyEqual(expected, actual, DefaultTolerance, message);
		}

		public static void MustBeApproximatelyEqual(this float expected, float actual, float tolerance = DefaultTolerance, string message = null) {
			Check(System.Math.Abs(expected - actual) <= tolerance, message);
		}

		public static void MustNotBeApproximatelyEqual(this float expected, float actual, string message) {
			MustNotBeApproximatelyEqual(expected, actual, DefaultTolerance, message);
		}

		public static void MustNotBeApproximatelyEqual(this float expected, float actual, float tolerance = DefaultTolerance, string message = null) {
			Check(System.Math.Abs(expected - actual) > tolerance, message);
		}
	}
}
