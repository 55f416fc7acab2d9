/*
 * Runs Lua chunks against the registered wrap and checks either the Lua error text or the log the
 * stub assertions write to standard output. Run captures that output in a StringWriter, binds M to
 * the registered table and returns the error message if the protected call fails, else the log.
 */
using System;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine.Assertions.Must;
using Xunit;

// The tests share standard output, so they run one at a time in this class.
public class MustExtensionsWrapTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test has its own Lua state.
	/// </summary>
	IntPtr L = LuaDLL.luaL_newstate();

	// Runs the chunk with M bound to the registered table; gives the Lua error, else what was logged.
	string Run(string chunk) {
		MustExtensionsWrap.Register(L);
		var log = new System.IO.StringWriter();
		Console.SetOut(log);
		LuaDLL.luaL_loadstring(L, "local M = UnityEngine.Assertions.Must.MustExtensions " + chunk);
		return LuaDLL.lua_pcall(L, 0, 1, 0) != 0 ? LuaDLL.lua_tostring(L, -1) : log.ToString();
	}

	[Fact]
	public void NewRaisesItsError() {
		Assert.EndsWith("MustExtensions class does not have a constructor function", Run("M.New()"));
	}

	[Fact]
	public void WrongArgumentCountRaisesError() {
		foreach (string name in new[] { "MustBeTrue", "MustBeFalse", "MustBeApproximatelyEqual", "MustNotBeApproximatelyEqual" }) {
			Assert.EndsWith("invalid arguments to method: MustExtensions." + name, Run("M." + name + "()"));
		}
	}

	[Fact]
	public void GetClassTypeReturnsTheType() {
		Run("return M.GetClassType()");
		// Push stored a GCHandle pointer as light userdata, so resolving the handle left on the
		// stack gives back the Type.
		Assert.Equal(typeof(MustExtensions), GCHandle.FromIntPtr(LuaDLL.lua_touserdata(L, -1)).Target);
	}

	static string Failed(params string[] messages) {
		return string.Concat(Array.ConvertAll(messages, m => "Assertion failed. " + m + "\n"));
	}

	[Fact]
	public void MustBeTrueAndFalseLogTheFailures() {
		// Four calls fail, MustBeTrue(false) and MustBeFalse(true), each once with and once
		// without a message; a missing message logs as an empty one.
		Assert.Equal(Failed("", "b", "", "d"), Run("M.MustBeTrue(true) M.MustBeTrue(false) M.MustBeTrue(true, 'a') M.MustBeTrue(false, 'b') M.MustBeFalse(false) M.MustBeFalse(true) M.MustBeFalse(false, 'c') M.MustBeFalse(true, 'd')"));
	}

	[Theory]
	[InlineData("MustBeApproximatelyEqual", "b", "d")]
	[InlineData("MustNotBeApproximatelyEqual", "a", "c")]
	public void ApproximateFunctionsCheckEachForm(string name, string message3, string message4) {
		// In each form the differences are 0, 1, 0.5 with tolerance 1, and 2 with tolerance 1, so
		// Equal fails on the second and fourth calls of each pair and Not fails on the first and
		// third.
		Assert.Equal(Failed("", "", message3, message4), Run("local A = M." + name + " A(1, 1) A(1, 2) A(1, 1.5, 1) A(1, 3, 1) A(1, 1, 'a') A(1, 2, 'b') A(1, 1.5, 1, 'c') A(1, 3, 1, 'd')"));
	}
}
