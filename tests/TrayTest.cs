using WinTray.Common.Code;
using WinTray.Common.Properties;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinTray.Tests;

/// <summary>
///     Each test starts from the default settings, no custom items and an empty menu, with the
///     Windows API stand-in reading the association table in stubs/ and recording into a file.
/// </summary>
public abstract class TrayTest : IDisposable
{
    protected static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
    protected readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    protected readonly string ExitLog;

    protected TrayTest()
    {
        ExitLog = Path.Combine(Folder, "exit.log");
        Environment.SetEnvironmentVariable("WINTRAY_ASSOC_TABLE", Path.Combine(Stubs, "associations.txt"));
        Environment.SetEnvironmentVariable("WINTRAY_EXIT_LOG", ExitLog);
        Settings.Default.Reset();
        JsonEx.CreateJsonFile();
        File.WriteAllText(JsonPath, "");
        ContextMenus.cms.Items.Clear();
    }

    protected static string JsonPath => Path.Combine(Path.GetDirectoryName(Application.LocalUserAppDataPath)!, "WinTray.json");

    protected static List<string> MenuTexts() => ContextMenus.cms.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();

    protected static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    protected static void Click(string text) => ContextMenus.cms.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();

    public virtual void Dispose() => Directory.Delete(Folder, true);
}
