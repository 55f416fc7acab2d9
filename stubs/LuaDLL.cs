// Stand-in for the Lua binding layer's LuaInterface namespace: its calls go by [DllImport] into Debian's Lua 5.1.
using System;
using System.Runtime.InteropServices;

namespace LuaInterface {
	public delegate int LuaCSFunction(IntPtr L);

	public class MonoPInvokeCallbackAttribute : Attribute {
		public MonoPInvokeCallbackAttribute(Type type) {
		}
	}

	public static class LuaDLL {
		const string Lib = "liblua5.1.so.0";
		public const int LUA_GLOBALSINDEX = -10002, LUA_TNUMBER = 3, LUA_TSTRING = 4;

		[DllImport(Lib)] public static extern IntPtr luaL_newstate();
		[DllImport(Lib)] public static extern void luaL_openlibs(IntPtr L);
		[DllImport(Lib)] public static extern int luaL_loadfile(IntPtr L, string filename);
		[DllImport(Lib)] public static extern int luaL_loadstring(IntPtr L, string chunk);
		[DllImport(Lib)] public static extern int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc);
		[DllImport(Lib)] public static extern int lua_gettop(IntPtr L);
		[DllImport(Lib)] public static extern void lua_settop(IntPtr L, int index);
		[DllImport(Lib)] public static extern int lua_type(IntPtr L, int index);
		[DllImport(Lib)] public static extern int lua_toboolean(IntPtr L, int index);
		[DllImport(Lib)] public static extern double luaL_checknumber(IntPtr L, int index);
		[DllImport(Lib)] public static extern IntPtr lua_tolstring(IntPtr L, int index, IntPtr len);
		[DllImport(Lib)] public static extern void lua_pushcclosure(IntPtr L, LuaCSFunction fn, int n);
		[DllImport(Lib)] public static extern void lua_setfield(IntPtr L, int index, string k);
		[DllImport(Lib)] public static extern IntPtr luaL_findtable(IntPtr L, int index, string fname, int szhint);
		[DllImport(Lib)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
		[DllImport(Lib)] public static extern IntPtr lua_touserdata(IntPtr L, int index);
		// Raises the message (a format string) as a Lua error; does not return.
		[DllImport(Lib)] public static extern int luaL_error(IntPtr L, string message);

		public static string lua_tostring(IntPtr L, int index) {
			return Marshal.PtrToStringUTF8(lua_tolstring(L, index, IntPtr.Zero));
		}
	}
}
