// Stand-in for the Lua binding layer's LuaMethod and LuaScriptMgr: the members that the wrap calls.
using System;
using System.Runtime.InteropServices;
using LuaInterface;

public struct LuaMethod {
	public string name;
	public LuaCSFunction func;

	public LuaMethod(string name, LuaCSFunction func) {
		this.name = name;
		this.func = func;
	}
}

public static class LuaScriptMgr {
	// Makes the nested global tables of the dotted name where absent and sets each function in the last one.
	public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs) {
		LuaDLL.luaL_findtable(L, LuaDLL.LUA_GLOBALSINDEX, libName, regs.Length);
		foreach (LuaMethod reg in regs) {
			LuaDLL.lua_pushcclosure(L, reg.func, 0);
			LuaDLL.lua_setfield(L, -2, reg.name);
		}
		LuaDLL.lua_settop(L, -2);
	}

	// The type travels as a light userdata holding a GCHandle.
	public static void Push(IntPtr L, Type type) {
		LuaDLL.lua_pushlightuserdata(L, GCHandle.ToIntPtr(GCHandle.Alloc(type)));
	}

	public static bool GetBoolean(IntPtr L, int index) {
		return LuaDLL.lua_toboolean(L, index) != 0;
	}

	public static double GetNumber(IntPtr L, int index) {
		return LuaDLL.luaL_checknumber(L, index);
	}

	public static string GetLuaString(IntPtr L, int index) {
		return LuaDLL.lua_tostring(L, index);
	}

	public static string GetString(IntPtr L, int index) {
		return GetLuaString(L, index);
	}

	public static bool CheckTypes(IntPtr L, int begin, params Type[] types) {
		for (int i = 0; i < types.Length; i++) {
			if (LuaDLL.lua_type(L, begin + i) != (types[i] == typeof(string) ? LuaDLL.LUA_TSTRING : LuaDLL.LUA_TNUMBER)) {
				return false;
			}
		}
		return true;
	}
}
