/*
 * Declares the Win32 calls the program makes through P/Invoke, with their constants: the shell
 * association query, the token and privilege calls, and ExitWindowsEx. Boot calls them in this
 * order: open the process token, look up the shutdown privilege LUID, enable that privilege, then
 * exit Windows.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace WinTray.Common.Code
{
    [Flags]
    public enum AssocF
    {
        Verify = 0x40
    }

    public enum AssocStr
    {
        Executable = 2
    }

    internal static class NativeMethods
    {
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

        /// <summary>
        /// Pack = 1 keeps Luid at offset 4, right after Count, as in a native TOKEN_PRIVILEGES with
        /// one entry; default packing would move the long to offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }

        /// <summary>
        /// Passing a null buffer makes the call report the needed length, in characters, through
        /// pcchOut.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        internal static extern uint AssocQueryString(AssocF flags, AssocStr str, string pszAssoc, string? pszExtra, StringBuilder? pszOut, ref uint pcchOut);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, ref IntPtr tokenHandle);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool LookupPrivilegeValue(string? systemName, string name, ref long luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TokPriv1Luid newState, int bufferLength, IntPtr previousState, IntPtr returnLength);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flags, int reason);
    }
}
