using System.Diagnostics;

namespace WinTray.Common.Code
{
    public static class Boot
    {
        // Shut down (1), restart (6: reboot, forced) or log off (0): the ExitWindowsEx flags.
        // The process needs the shutdown privilege enabled on its token first.
        public static void DoSRL(int flags)
        {
            var token = IntPtr.Zero;
            NativeMethods.OpenProcessToken(Process.GetCurrentProcess().Handle, NativeMethods.TOKEN_ADJUST_PRIVILEGES | NativeMethods.TOKEN_QUERY, ref token);
            var privilege = new NativeMethods.TokPriv1Luid { Count = 1, Attr = NativeMethods.SE_PRIVILEGE_ENABLED };
            NativeMethods.LookupPrivilegeValue(null, NativeMethods.SE_SHUTDOWN_NAME, ref privilege.Luid);
            NativeMethods.AdjustTokenPrivileges(token, false, ref privilege, 0, IntPtr.Zero, IntPtr.Zero);
            NativeMethods.ExitWindowsEx(flags, 0);
        }
    }
}
