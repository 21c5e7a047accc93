/*
 * Extracts a file's associated icon as a bitmap, or returns null when the file does not exist.
 */
using System.Drawing;

namespace WinTray.Common.Code
{
    public sealed class IconToBitmap
    {
       public static Bitmap? Get(string path) 
       {
            if (!File.Exists(path)) return null;
            using var icon = Icon.ExtractAssociatedIcon(path)!;
            return icon.ToBitmap();
       }
    }
}
