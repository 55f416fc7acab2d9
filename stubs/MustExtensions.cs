// Stand-in for the engine's UnityEngine.Assertions.Must.MustExtensions.
namespace UnityEngine.Assertions.Must {
	public static class MustExtensions {
	}
}
