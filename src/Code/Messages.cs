using System.Reflection;
using System.Text;

namespace WinTray.Common.Code
{
    public static class Messages
    {
        // Shows the message in a message box; with debug the text also names the method it came from
        public static void Action(this string message, MethodBase? method, MessageBoxIcon icon = MessageBoxIcon.Error, bool debug = false)
        {
            var text = debug ? $"{method?.DeclaringType?.FullName}.{method?.Name}{Environment.NewLine}{message}" : message;
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, icon);
        }

        // The exception and its inner exceptions, each with its stack trace, then the given trace
        public static string ToLogString(this Exception ex, string stackTrace)
        {
            var log = new StringBuilder();
            for (Exception? e = ex; e != null; e = e.InnerException)
            {
                log.AppendLine($"{e.GetType().FullName}: {e.Message}").AppendLine(e.StackTrace);
            }

            return log.AppendLine(stackTrace).ToString();
        }
    }
}
