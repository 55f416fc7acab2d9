using System;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine.Assertions.Must;
using Xunit;

// The tests share standard output, so they run one at a time in this class.
public class MustExtensionsWrapTests {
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
		Assert.Equal(typeof(MustExtensions), GCHandle.FromIntPtr(LuaDLL.lua_touserdata(L, -1)).Target);
	}
}
