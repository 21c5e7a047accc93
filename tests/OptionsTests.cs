/*
 * Drives a fresh options form per test through its controls: the Explorer start path, the standard
 * menu check list and the custom item list. Each save is checked by reloading Settings.Default, or
 * by reading the JSON store and the rebuilt menu. Dispose closes the form before the base class
 * deletes the temp folder.
 */
using System.Reflection;
using WinTray.Common.Code;
using WinTray.Common.Forms;
using WinTray.Common.Properties;

namespace WinTray.Tests;

public class OptionsTests : TrayTest
{
    private Options options = new();

    public OptionsTests()
    {
        options.Show();
    }

    private T Find<T>(string name) where T : Control => Find<T>(options, name);

    [Fact]
    public void StartPathTakesTheExpandedExampleAndIsSaved()
    {
        Environment.SetEnvironmentVariable("HOMEDRIVE", "C:");
        Environment.SetEnvironmentVariable("HOMEPATH", @"\Users\me");
        // OnDoubleClick is protected, so reflection raises the double-click on the example box,
        // which copies its text into the path box with HOMEDRIVE and HOMEPATH expanded.
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(Find<TextBox>("txtExample"), new object[] { EventArgs.Empty });

        Assert.Equal(@"/e,/root,C:\Users\me\OneDrive", Find<TextBox>("txtPath").Text);

        Find<Button>("btnSavePath").PerformClick();
        // Reload rereads the saved file, so the next assert sees what Save wrote rather than the
        // in-memory value.
        Settings.Default.Reload();

        Assert.Equal(@"/e,/root,C:\Users\me\OneDrive", Settings.Default.StartPath);
    }

    [Fact]
    public void MenuOptionsAreSavedAndTheMenuIsRebuilt()
    {
        Find<TabControl>("tcCustom").SelectedTab = Find<TabPage>("tpStandard");
        var list = Find<CheckedListBox>("clbStandard");
        Find<Button>("btnClearAll").PerformClick();

        // Clear All leaves rows 7, 25, 29 and 35 checked, which are the four separator settings
        // Sep1 to Sep4 in declaration order.
        Assert.Equal(new[] { 7, 25, 29, 35 }, list.CheckedIndices.Cast<int>());

        Find<Button>("btnSelectAll").PerformClick();
        // Rows 11, 16 and 19 are Task Manager, Network Connections and Disk Management; rows 26 to
        // 28 empty the group before Sep3, which is why Sep3 is saved false while Sep2 stays true.
        foreach (var row in new[] { 11, 16, 19, 26, 27, 28 })
        {
            list.SetItemChecked(row, false);
        }

        Find<Button>("btnSaveMenuOptions").PerformClick();
        Settings.Default.Reload();

        Assert.False(Settings.Default.TaskMan || Settings.Default.NCPA || Settings.Default.DiskMng || Settings.Default.Sep3);
        Assert.True(Settings.Default.Sep2);
        Assert.Contains("Task Scheduler", MenuTexts());
        Assert.DoesNotContain("Task Manager", MenuTexts());
        Assert.DoesNotContain("Network Connections", MenuTexts());
        Assert.DoesNotContain("Disk Management", MenuTexts());
    }

    [Fact]
    public void CustomItemsAreSavedAndDeleted()
    {
        SaveExecutable("tool.exe", "");
        SaveExecutable("other.exe", "My-Tool");

        // Entries read as display, dash, then the file name without extension; an empty display
        // takes that name.
        Assert.Equal(new[] { "My-Tool - other", "tool - tool" }, Find<CheckedListBox>("clbCustom").Items.Cast<string>());
        Assert.Contains("tool", MenuTexts());
        Assert.Contains("My-Tool", MenuTexts());

        // The Delete button is enabled when the dialog opens with saved items
        options.Dispose();
        options = new Options();
        options.Show();
        Find<TabControl>("tcCustom").SelectedTab = Find<TabPage>("tpCustomItems");
        var list = Find<CheckedListBox>("clbCustom");
        list.SetItemChecked(list.Items.IndexOf("My-Tool - other"), true);
        Find<Button>("btnDeleteExecutable").PerformClick();

        Assert.Equal(new[] { "tool" }, JsonEx.Get<CustomItems>().Select(i => i.Name));
        Assert.Equal(new[] { "tool - tool" }, list.Items.Cast<string>());
        Assert.DoesNotContain("My-Tool", MenuTexts());
    }

    private void SaveExecutable(string file, string display)
    {
        Find<TabControl>("tcCustom").SelectedTab = Find<TabPage>("tpCustomItems");
        var program = Path.Combine(Folder, file);
        File.WriteAllText(program, "");
        Find<TextBox>("txtExecutable").Text = program;
        Find<TextBox>("txtDisplay").Text = display;
        // Select enables Save once a file is chosen
        Find<Button>("btnSaveExecutable").Enabled = true;
        Find<Button>("btnSaveExecutable").PerformClick();
    }

    public override void Dispose()
    {
        options.Dispose();
        base.Dispose();
    }
}
