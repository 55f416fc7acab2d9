-- Calls the registered functions.
local M = UnityEngine.Assertions.Must.MustExtensions
print(M.GetClassType())
