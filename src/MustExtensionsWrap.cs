/// <summary>
/// Exposes Unity's MustExtensions assertion helpers to Lua scripts through static callbacks that
/// take a raw Lua state pointer. Register publishes the regs table under the full type name, so Lua
/// code reaches each entry by that name. Each assertion callback counts the arguments on the Lua
/// stack, chooses the matching C# overload, converts the Lua values, and forwards them. Assertion
/// callbacks push nothing back and return 0. Unknown argument shapes are turned into a Lua error
/// rather than a C# exception.
/// </summary>
public class MustExtensionsWrap {
	public MustExtensionsWrap() {
	}

	/// <summary>
	/// Each entry pairs the name Lua code calls with the static callback that handles it; Register
	/// passes this whole array in one call, so a method missing here cannot be reached from Lua.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("MustBeTrue", new LuaInterface.LuaCSFunction(MustBeTrue)),
		new LuaMethod("MustBeFalse", new LuaInterface.LuaCSFunction(MustBeFalse)),
		new LuaMethod("MustBeApproximatelyEqual", new LuaInterface.LuaCSFunction(MustBeApproximatelyEqual)),
		new LuaMethod("MustNotBeApproximatelyEqual", new LuaInterface.LuaCSFunction(MustNotBeApproximatelyEqual)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateMustExtensions)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
	};

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateMustExtensions(System.IntPtr L) {
		// The wrapped type is only used through its static methods, so calling New from Lua raises
		// an error instead of creating an instance.
		LuaInterface.LuaDLL.luaL_error(L, "MustExtensions class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		// Pushes the System.Type object itself and returns 1, the number of values Lua receives.
		LuaScriptMgr.Push(L, typeof(UnityEngine.Assertions.Must.MustExtensions));
		return 1;
	}

	public static void Register(System.IntPtr L) {
		// Must run against a Lua state before scripts use the library name, or that name is not
		// defined for them.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Assertions.Must.MustExtensions", regs);
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MustBeTrue(System.IntPtr L) {
		// The stack top equals the number of arguments Lua passed, and it alone picks the
		// overload.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1) {
			// A single argument is the condition alone; with two, the second is the message passed
			// on to the failure report.
			bool condition = LuaScriptMgr.GetBoolean(L, 1);
			UnityEngine.Assertions.Must.MustExtensions.MustBeTrue(condition);
			return 0;
		}
		else if (count == 2) {
			bool condition = LuaScriptMgr.GetBoolean(L, 1);
			string message = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Assertions.Must.MustExtensions.MustBeTrue(condition, message);
			return 0;
		}
		else {
			// Zero or three or more arguments match no overload and are reported to the Lua caller
			// by name.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: MustExtensions.MustBeTrue");
		}
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MustBeFalse(System.IntPtr L) {
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1) {
			// Same dispatch as MustBeTrue: one argument is the condition, two add a message.
			bool condition = LuaScriptMgr.GetBoolean(L, 1);
			UnityEngine.Assertions.Must.MustExtensions.MustBeFalse(condition);
			return 0;
		}
		else if (count == 2) {
			bool condition = LuaScriptMgr.GetBoolean(L, 1);
			string message = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Assertions.Must.MustExtensions.MustBeFalse(condition, message);
			return 0;
		}
		else {
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: MustExtensions.MustBeFalse");
		}
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MustBeApproximatelyEqual(System.IntPtr L) {
		// Two and four arguments are read without type checks, but three is ambiguous and is
		// settled by the third value's type.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2) {
			// The cast narrows the Lua number to float, so the comparison works at single
			// precision.
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Assertions.Must.MustExtensions.MustBeApproximatelyEqual(expected, actual);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(float), typeof(float), typeof(float))) {
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			float errorTolerance = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Assertions.Must.MustExtensions.MustBeApproximatelyEqual(expected, actual, errorTolerance);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(float), typeof(float), typeof(string))) {
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			string message = LuaScriptMgr.GetString(L, 3);
			UnityEngine.Assertions.Must.MustExtensions.MustBeApproximatelyEqual(expected, actual, message);
			return 0;
		}
		else if (count == 4) {
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			float errorTolerance = (float)LuaScriptMgr.GetNumber(L, 3);
			string message = LuaScriptMgr.GetLuaString(L, 4);
			UnityEngine.Assertions.Must.MustExtensions.MustBeApproximatelyEqual(expected, actual, errorTolerance, message);
			return 0;
		}
		else {
			// This branch also catches three arguments whose third value is neither a number nor a
			// string.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: MustExtensions.MustBeApproximatelyEqual");
		}
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MustNotBeApproximatelyEqual(System.IntPtr L) {
		// Uses the same argument-count and third-argument type dispatch as
		// MustBeApproximatelyEqual, but calls the negated assertion.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2) {
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Assertions.Must.MustExtensions.MustNotBeApproximatelyEqual(expected, actual);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(float), typeof(float), typeof(float))) {
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			float errorTolerance = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Assertions.Must.MustExtensions.MustNotBeApproximatelyEqual(expected, actual, errorTolerance);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(float), typeof(float), typeof(string))) {
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			string message = LuaScriptMgr.GetString(L, 3);
			UnityEngine.Assertions.Must.MustExtensions.MustNotBeApproximatelyEqual(expected, actual, message);
			return 0;
		}
		else if (count == 4) {
			float expected = (float)LuaScriptMgr.GetNumber(L, 1);
			float actual = (float)LuaScriptMgr.GetNumber(L, 2);
			float errorTolerance = (float)LuaScriptMgr.GetNumber(L, 3);
			string message = LuaScriptMgr.GetLuaString(L, 4);
			UnityEngine.Assertions.Must.MustExtensions.MustNotBeApproximatelyEqual(expected, actual, errorTolerance, message);
			return 0;
		}
		else {
			// Reached for the wrong number of arguments, or for three whose third value matches
			// neither type check.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: MustExtensions.MustNotBeApproximatelyEqual");
		}
		return 0;
	}
}
