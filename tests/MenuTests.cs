using WinTray.Common.Code;
using WinTray.Common.Properties;

namespace WinTray.Tests;

public class MenuTests : TrayTest
{
    [Fact]
    public void MenuIsBuiltFromTheSettingsAndTheCustomItems()
    {
        Settings.Default.Photos = false;
        JsonEx.Create<CustomItems>(new CustomItems { Name = "tool", Display = "My Tool", Path = "/bin/true" });

        var texts = ContextMenus.Create().Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();

        Assert.DoesNotContain("Photos", texts);
        Assert.Equal(new[] { "Windows Explorer", "Text Editor", "Paint" }, texts.Take(3));
        Assert.Equal(new[] { "My Tool", "", "Encryption", "System Data", "Options", "About", "", "Exit" }, texts.Skip(texts.Count - 8));
    }
}
