/*
 * Checks the tray menu built by ContextMenus.Create: its entries follow the settings and saved
 * custom items, and a custom entry starts its program. The session entries hand their flags to
 * ExitWindowsEx as the exit log records, and FileAssociation.Get returns the stubs table's program
 * or an empty string.
 */
using System.Diagnostics;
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

        ContextMenus.Create();
        var texts = MenuTexts();

        Assert.DoesNotContain("Photos", texts);
        Assert.Equal(new[] { "Windows Explorer", "Text Editor", "Paint" }, texts.Take(3));
        // Separators have empty text, so the last eight entries read custom item, separator, the
        // four dialog entries, separator, Exit.
        Assert.Equal(new[] { "My Tool", "", "Encryption", "System Data", "Options", "About", "", "Exit" }, texts.Skip(texts.Count - 8));
    }

    [Fact]
    public void CustomItemStartsItsProgram()
    {
        var program = Path.Combine(Folder, "tool.exe");
        File.WriteAllText(program, "#!/bin/sh\ntouch \"$0.ran\"\n");
        Process.Start("chmod", $"+x \"{program}\"")!.WaitForExit();
        // An empty Display makes the entry show the Name, which is the text Click looks for.
        JsonEx.Create<CustomItems>(new CustomItems { Name = "tool", Display = "", Path = program });
        ContextMenus.Create();

        Click("tool");

        Assert.True(SpinWait.SpinUntil(() => File.Exists(program + ".ran"), 10000));
    }

    [Fact]
    public void ShutDownRestartAndLogOffHandTheirFlagsToExitWindowsEx()
    {
        ContextMenus.Create();

        Click("Shut Down");
        Click("Restart");
        Click("Log Off");

        Assert.Equal(new[] { "ExitWindowsEx 1 0", "ExitWindowsEx 6 0", "ExitWindowsEx 0 0" }, File.ReadAllLines(ExitLog));
    }

    [Fact]
    public void FileAssociationGivesTheTablesProgramOrNothing()
    {
        Assert.Equal(Path.Combine(Stubs, "system32/notepad.exe"), FileAssociation.Get(".txt"));
        Assert.Equal("", FileAssociation.Get(".none"));
    }
}
