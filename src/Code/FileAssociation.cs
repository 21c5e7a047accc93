/*
 * Looks up the executable registered for a file extension with the Windows AssocQueryString call,
 * first asking for the needed length, then filling a buffer of that size.
 */
using System.Text;

namespace WinTray.Common.Code
{
    public static class FileAssociation
    {
        public static string Get(string type)
        {
            uint pcchOut = 0;
            NativeMethods.AssocQueryString(AssocF.Verify, AssocStr.Executable, type, null, null, ref pcchOut);
            var pszOut = new StringBuilder((int)pcchOut);
            NativeMethods.AssocQueryString(AssocF.Verify, AssocStr.Executable, type, null, pszOut, ref pcchOut);
            return pszOut.ToString();
        }
    }
}
