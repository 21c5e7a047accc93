using WinTray.Common.Code;

namespace WinTray.Common
{
    internal static class Program
    {
        /// <summary>
        ///     Puts the icon with its menu in the notification area and runs until Exit
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using var notifyIcon = new NotifyIcon
            {
                Icon = SystemIcons.Application,
                Text = Application.ProductName,
                ContextMenuStrip = ContextMenus.Create(),
                Visible = true
            };
            Application.Run();
        }
    }
}
