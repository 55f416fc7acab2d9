// The host's part: a Lua state with the wrap registered runs the Lua file named by the first argument.
System.IntPtr L = LuaInterface.LuaDLL.luaL_newstate();
LuaInterface.LuaDLL.luaL_openlibs(L);
MustExtensionsWrap.Register(L);
if (LuaInterface.LuaDLL.luaL_loadfile(L, args[0]) != 0 || LuaInterface.LuaDLL.lua_pcall(L, 0, 0, 0) != 0) {
	System.Console.WriteLine(LuaInterface.LuaDLL.lua_tostring(L, -1));
	return 1;
}
return 0;
