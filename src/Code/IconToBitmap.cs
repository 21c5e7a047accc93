using System.Drawing;

namespace WinTray.Common.Code
{
    public sealed class IconToBitmap
    {
       public static Bitmap? Get(string path) 
       {
            return File.Exists(path) 
                ? Icon.ExtractAssociatedIcon(path)!.ToBitmap() 
                : null;
       }
    }
}
