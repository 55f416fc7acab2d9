-- Failing assertions are logged with their messages; holding ones write nothing.
local M = UnityEngine.Assertions.Must.MustExtensions
M.MustBeTrue(1 + 1 == 2, "holds")
M.MustBeTrue(false, "MustBeTrue failed")
M.MustBeFalse(true, "MustBeFalse failed")
M.MustBeApproximatelyEqual(0.1 + 0.2, 0.3)
M.MustBeApproximatelyEqual(1, 1.5, 0.1, "1 and 1.5 differ by over 0.1")
M.MustNotBeApproximatelyEqual(1, 1.05, 0.1, "1 and 1.05 are within 0.1")
