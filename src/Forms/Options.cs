using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using WinTray.Common.Code;
using WinTray.Common.Properties;

using static WinTray.Common.Code.Enums;

namespace WinTray.Common.Forms;

/// <summary>
///     The form used to define system options
/// </summary>
public partial class Options : Form
{
    /// <summary>
    ///     The constructor
    /// </summary>
    public Options()
    {
        InitializeComponent();
    }

    /// <summary>
    ///     Called on form load
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
        try
        {
            // Ensure elements, files & paths have been defined..
            JsonEx.CreateJsonFile();

            base.OnLoad(e);

            // Present user preferences
            txtPath.Text = Settings.Default.StartPath;

            // Ensure this is the control that has focus
            txtPath.Focus();

            // Fill data
            BindStandardData();
            BindCustomData();

            // The Delete button starts disabled in the designer and is enabled here when saved
            // custom items exist, or once an item is saved.
            if (clbCustom.Items.Count > 0)
            {
                btnDeleteExecutable.Enabled = true;
            }
        }
        catch (Exception ex)
        {
            // Any failure during load is logged and the form still opens, possibly with partly
            // filled lists.
            ex.ToLogString(Environment.StackTrace).Action(MethodBase.GetCurrentMethod());
        }
    }

    /// <summary>
    ///     Saves the defined path
    /// </summary>
    /// <param name="sender">The target button</param>
    /// <param name="e">The event arguments</param>
    private void BtnSavePath_Click(object sender, EventArgs e)
    {
        SavePath();
    }

    /// <summary>
    ///     Returns the clicked example
    /// </summary>
    /// <param name="sender">The double-clicked textbox</param>
    /// <param name="e">The event arguments</param>
    private void TxtExample_DoubleClick(object sender, EventArgs e)
    {
        GetExpandedPath();
    }

    /// <summary>
    ///     Sets all choices to "checked" - Standard tab
    /// </summary>
    /// <param name="sender">The "Select All" button</param>
    /// <param name="e">The Event args</param>
    private void BtnSelectAll_Click(object sender, EventArgs e)
    {
        SetChecks(true);
    }

    /// <summary>
    ///     Unchecks all boxes listed - Standard tab
    /// </summary>
    /// <param name="sender">The "Clear All" button</param>
    /// <param name="e">The Event args</param>
    private void BtnClearAll_Click(object sender, EventArgs e)
    {
        SetChecks(false);
    }

    /// <summary>
    ///     Saves menu option checkboxes choices
    /// </summary>
    /// <param name="sender">The "Save" button</param>
    /// <param name="e">The Event arguments</param>
    private void BtnSaveMenuOptions_Click(object sender, EventArgs e)
    {
        SaveStandardData();
    }

    /// <summary>
    ///     Keeps the separator checkboxes checked
    /// </summary>
    /// <param name="sender">The clbStandard</param>
    /// <param name="e">The event arguments</param>
    private void ClbStandard_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        // These indices must match the four "Separator" rows inserted in BindStandardData (7, 25,
        // 29, 35); if a row is added or moved there, update this list too. Setting Checked lets
        // BindStandardData check a separator and keeps it checked even when SetChecks unchecks
        // every row.
        if (e.Index is (int)APPS.SEPARATOR1 or (int)APPS.SEPARATOR2 or (int)APPS.SEPARATOR3 or (int)APPS.SEPARATOR4)
        {
            e.NewValue = CheckState.Checked;
        }
    }

    /// <summary>
    ///     Prompt user to select executable, then make it available to run
    /// </summary>
    /// <param name="sender">The "Select" button</param>
    /// <param name="e">Event arguments</param>
    private void BtnSelectExecutable_Click(object sender, EventArgs e)
    {
        GetExecutableToRun();
    }

    /// <summary>
    ///     Tests running the executable from a Menu - Custom Items tab
    /// </summary>
    /// <param name="sender">The "Test" button</param>
    /// <param name="e">The event arguments</param>
    private void BtnTestExecutable_Click(object sender, EventArgs e)
    {
        TestExecutableToRun();
    }

    /// <summary>
    ///     Saves new executable values to User settings - Custom Items tab
    /// </summary>
    /// <param name="sender">The "Save" button</param>
    /// <param name="e">The event arguments</param>
    private void BtnSaveExecutable_Click(object sender, EventArgs e)
    {
        SaveExecutableToRun();
    }

    /// <summary>
    ///     Deletes checked custom items - Custom Items tab
    /// </summary>
    private void BtnDeleteExecutable_Click(object sender, EventArgs e)
    {
        DeleteExecutableToRun();
    }

    /// <summary>
    ///     Saves the path value to user settings
    /// </summary>
    private void SavePath()
    {
        // Update user choices
        Settings.Default.StartPath = txtPath.Text;
        // Settings are persisted at once, so the path survives a restart without using Close.
        Settings.Default.Save();

        // Ensure this is the control that has focus
        txtPath.Focus();
    }

    /// <summary>
    ///     Returns the value from the double-clickec example
    ///     Since the example includes environment variables, wrap it in an expand method
    /// </summary>
    private void GetExpandedPath()
    {
        // The example holds environment variables, and they are expanded here so the saved start
        // path contains the actual folder.
        txtPath.Text = Environment.ExpandEnvironmentVariables(txtExample.Text);

        // Ensure this is the control that has focus
        txtPath.Focus();
    }

    /// <summary>
    ///     Links the name of the Standard item, with the user settings value returned
    /// </summary>
    private void BindStandardData()
    {
        try
        {
            // The insert position is also the index that SaveStandardData and
            // ClbStandard_ItemCheck rely on, so the list order here fixes those indices.
            clbStandard.Items.Insert(0, "Windows Explorer");
            clbStandard.SetItemChecked(0, Settings.Default.WindowsExplorer);

            clbStandard.Items.Insert(1, "Text Editor");
            clbStandard.SetItemChecked(1, Settings.Default.TextEditor);

            clbStandard.Items.Insert(2, "Photos");
            clbStandard.SetItemChecked(2, Settings.Default.Photos);

            clbStandard.Items.Insert(3, "Paint");
            clbStandard.SetItemChecked(3, Settings.Default.Paint);

            clbStandard.Items.Insert(4, "Character Map");
            clbStandard.SetItemChecked(4, Settings.Default.CharacterMap);

            clbStandard.Items.Insert(5, "Calculator");
            clbStandard.SetItemChecked(5, Settings.Default.Calculator);

            clbStandard.Items.Insert(6, "Browser");
            clbStandard.SetItemChecked(6, Settings.Default.Browser);

            // Separator
            clbStandard.Items.Insert(7, "Separator");
            // Separators are always shown as checked and stay that way through
            // ClbStandard_ItemCheck.
            clbStandard.SetItemCheckState(7, CheckState.Checked);

            clbStandard.Items.Insert(8, "Windows Update");
            clbStandard.SetItemChecked(8, Settings.Default.WindowsUpdate);

            clbStandard.Items.Insert(9, "Windows Settings");
            clbStandard.SetItemChecked(9, Settings.Default.WindowsSettings);

            clbStandard.Items.Insert(10, "Task Scheduler");
            clbStandard.SetItemChecked(10, Settings.Default.TaskScheduler);

            clbStandard.Items.Insert(11, "Task Manager");
            clbStandard.SetItemChecked(11, Settings.Default.TaskMan);

            clbStandard.Items.Insert(12, "System Info");
            clbStandard.SetItemChecked(12, Settings.Default.SystemInfo);

            clbStandard.Items.Insert(13, "Services");
            clbStandard.SetItemChecked(13, Settings.Default.Services);

            clbStandard.Items.Insert(14, "Registry Editor");
            clbStandard.SetItemChecked(14, Settings.Default.RegistryEditor);

            clbStandard.Items.Insert(15, "Programs & Features");
            clbStandard.SetItemChecked(15, Settings.Default.ProgramsFeatures);

            clbStandard.Items.Insert(16, "Network Connections");
            clbStandard.SetItemChecked(16, Settings.Default.NCPA);

            clbStandard.Items.Insert(17, "IIS Manager");
            clbStandard.SetItemChecked(17, Settings.Default.IISManager);

            clbStandard.Items.Insert(18, "Event Viewer");
            clbStandard.SetItemChecked(18, Settings.Default.EventViewer);

            clbStandard.Items.Insert(19, "Disk Management");
            clbStandard.SetItemChecked(19, Settings.Default.DiskMng);

            clbStandard.Items.Insert(20, "Disk Cleanup");
            clbStandard.SetItemChecked(20, Settings.Default.DiskCleanManager);

            clbStandard.Items.Insert(21, "Device Manager");
            clbStandard.SetItemChecked(21, Settings.Default.DeviceManager);

            clbStandard.Items.Insert(22, "Control Panel");
            clbStandard.SetItemChecked(22, Settings.Default.ControlPanel);

            clbStandard.Items.Insert(23, "Computer Management");
            clbStandard.SetItemChecked(23, Settings.Default.CompMng);

            clbStandard.Items.Insert(24, "Admin Tools");
            clbStandard.SetItemChecked(24, Settings.Default.AdminTools);

            // Separator
            clbStandard.Items.Insert(25, "Separator");
            clbStandard.SetItemCheckState(25, CheckState.Checked);

            clbStandard.Items.Insert(26, "Terminal");
            clbStandard.SetItemChecked(26, Settings.Default.Terminal);

            clbStandard.Items.Insert(27, "PowerShell");
            clbStandard.SetItemChecked(27, Settings.Default.PowerShell);

            clbStandard.Items.Insert(28, "Command Prompt");
            clbStandard.SetItemChecked(28, Settings.Default.CommandPrompt);

            // Separator
            clbStandard.Items.Insert(29, "Separator");
            clbStandard.SetItemCheckState(29, CheckState.Checked);

            clbStandard.Items.Insert(30, "Shut Down");
            clbStandard.SetItemChecked(30, Settings.Default.ShutDown);

            clbStandard.Items.Insert(31, "Restart");
            clbStandard.SetItemChecked(31, Settings.Default.Restart);

            clbStandard.Items.Insert(32, "Log Off");
            clbStandard.SetItemChecked(32, Settings.Default.LogOff);

            clbStandard.Items.Insert(33, "Hibernate");
            clbStandard.SetItemChecked(33, Settings.Default.Hibernate);

            clbStandard.Items.Insert(34, "Stand By");
            clbStandard.SetItemChecked(34, Settings.Default.StandBy);

            // "Separator"
            clbStandard.Items.Insert(35, "Separator");
            clbStandard.SetItemCheckState(35, CheckState.Checked);
        }
        catch (Exception ex)
        {
            ex.ToLogString(Environment.StackTrace).Action(MethodBase.GetCurrentMethod());
        }
    }

    /// <summary>
    ///     Writes checkbox values to user settings
    /// </summary>
    private void SaveStandardData()
    {
        try
        {
            // Rows are read by fixed index. The order here must stay in step with the inserts in
            // BindStandardData.
            Settings.Default.WindowsExplorer = clbStandard.GetItemChecked(0);
            Settings.Default.TextEditor = clbStandard.GetItemChecked(1);
            Settings.Default.Photos = clbStandard.GetItemChecked(2);
            Settings.Default.Paint = clbStandard.GetItemChecked(3);
            Settings.Default.CharacterMap = clbStandard.GetItemChecked(4);
            Settings.Default.Calculator = clbStandard.GetItemChecked(5);
            Settings.Default.Browser = clbStandard.GetItemChecked(6);
            Settings.Default.WindowsUpdate = clbStandard.GetItemChecked(8);
            Settings.Default.WindowsSettings = clbStandard.GetItemChecked(9);
            Settings.Default.TaskScheduler = clbStandard.GetItemChecked(10);
            Settings.Default.TaskMan = clbStandard.GetItemChecked(11);
            Settings.Default.SystemInfo = clbStandard.GetItemChecked(12);
            Settings.Default.Services = clbStandard.GetItemChecked(13);
            Settings.Default.RegistryEditor = clbStandard.GetItemChecked(14);
            Settings.Default.ProgramsFeatures = clbStandard.GetItemChecked(15);
            Settings.Default.NCPA = clbStandard.GetItemChecked(16);
            Settings.Default.IISManager = clbStandard.GetItemChecked(17);
            Settings.Default.EventViewer = clbStandard.GetItemChecked(18);
            Settings.Default.DiskMng = clbStandard.GetItemChecked(19);
            Settings.Default.DiskCleanManager = clbStandard.GetItemChecked(20);
            Settings.Default.DeviceManager = clbStandard.GetItemChecked(21);
            Settings.Default.ControlPanel = clbStandard.GetItemChecked(22);
            Settings.Default.CompMng = clbStandard.GetItemChecked(23);
            Settings.Default.AdminTools = clbStandard.GetItemChecked(24);
            Settings.Default.Terminal = clbStandard.GetItemChecked(26);
            Settings.Default.PowerShell = clbStandard.GetItemChecked(27);
            Settings.Default.CommandPrompt = clbStandard.GetItemChecked(28);
            Settings.Default.ShutDown = clbStandard.GetItemChecked(30);
            Settings.Default.Restart = clbStandard.GetItemChecked(31);
            Settings.Default.LogOff = clbStandard.GetItemChecked(32);
            Settings.Default.Hibernate = clbStandard.GetItemChecked(33);
            Settings.Default.StandBy = clbStandard.GetItemChecked(34);
            // Each SepN flag is true only if at least one item in the group before that separator
            // is checked. This lets an empty group hide its separator. Sep1 covers rows 0-6.
            Settings.Default.Sep1 = CheckChecked(
                clbStandard.GetItemChecked(0),
                clbStandard.GetItemChecked(1),
                clbStandard.GetItemChecked(2),
                clbStandard.GetItemChecked(3),
                clbStandard.GetItemChecked(4),
                clbStandard.GetItemChecked(5),
                clbStandard.GetItemChecked(6)
            );
            // Sep2 covers rows 8-24.
            Settings.Default.Sep2 = CheckChecked(
                clbStandard.GetItemChecked(8),
                clbStandard.GetItemChecked(9),
                clbStandard.GetItemChecked(10),
                clbStandard.GetItemChecked(11),
                clbStandard.GetItemChecked(12),
                clbStandard.GetItemChecked(13),
                clbStandard.GetItemChecked(14),
                clbStandard.GetItemChecked(15),
                clbStandard.GetItemChecked(16),
                clbStandard.GetItemChecked(17),
                clbStandard.GetItemChecked(18),
                clbStandard.GetItemChecked(19),
                clbStandard.GetItemChecked(20),
                clbStandard.GetItemChecked(21),
                clbStandard.GetItemChecked(22),
                clbStandard.GetItemChecked(23),
                clbStandard.GetItemChecked(24)
            );
            // Sep3 covers rows 26-28.
            Settings.Default.Sep3 = CheckChecked(
                clbStandard.GetItemChecked(26),
                clbStandard.GetItemChecked(27),
                clbStandard.GetItemChecked(28)
            );
            // Sep4 covers rows 30-34.
            Settings.Default.Sep4 = CheckChecked(
                clbStandard.GetItemChecked(30),
                clbStandard.GetItemChecked(31),
                clbStandard.GetItemChecked(32),
                clbStandard.GetItemChecked(33),
                clbStandard.GetItemChecked(34)
            );
            Settings.Default.Save();

            // Rebuild the context menu
            ContextMenus.cms.Items.Clear();
            ContextMenus.Create();

            // Ensure this is the control that has focus
            clbStandard.Focus();
        }
        catch (Exception ex)
        {
            ex.ToLogString(Environment.StackTrace).Action(MethodBase.GetCurrentMethod());
        }
    }

    /// <summary>
    ///     Returns whether anything is checked or not
    /// </summary>
    /// <param name="values">The value(s) to check</param>
    /// <returns>Boolean</returns>
    private static bool CheckChecked(params bool[] values)
    {
        // An empty array returns false, which hides the separator.
        return values.Any(c => c);
    }

    /// <summary>
    ///     Sets the checkboxes to "direction"
    /// </summary>
    /// <param name="direction">True = check, False = uncheck</param>
    private void SetChecks(bool direction)
    {
        try
        {
            // Separator rows are included in this loop, but the ItemCheck handler keeps them
            // checked.
            for (var ndx = 0; ndx < clbStandard.Items.Count; ndx++)
            {
                clbStandard.SetItemChecked(ndx, direction);
            }
        }
        catch (Exception ex)
        {
            ex.ToLogString(Environment.StackTrace).Action(MethodBase.GetCurrentMethod());
        }
    }

    /// <summary>
    ///     Gets an executable to run via right-button context menu selection
    /// </summary>
    private void GetExecutableToRun()
    {
        using var ofd = new OpenFileDialog
        {
            Filter = "Executable files (*.exe)|*.exe",
            Title = "Open executable file"
        };
        // A cancelled dialog leaves the previous path and button states unchanged.
        if (ofd.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        try
        {
            // Show selected executable
            txtExecutable.Text = ofd.FileName;

            // Enable testing and saving
            btnTestExecutable.Enabled = true;
            btnSaveExecutable.Enabled = true;
        }
        catch (SecurityException ex)
        {
            ex.ToLogString(Environment.StackTrace).Action(MethodBase.GetCurrentMethod());
        }
    }
    
    /// <summary>
    ///     Tests start of the executable
    /// </summary>
    private void TestExecutableToRun()
    {
        // The using block disposes only this Process object. The started program keeps running.
        using var process = Process.Start(txtExecutable.Text);
    }

    /// <summary>
    ///     Saves the selected executable to user settings (as JSON)
    ///     Rebuilds the Context menu with the new creation
    /// </summary>
    private void SaveExecutableToRun()
    {
        // Retrieve names for saving
        var fullPath = txtExecutable.Text;
        var nameExe = new FileInfo(fullPath).Name;
        // This drops the last four characters, the ".exe" extension, so "notepad.exe" becomes
        // "notepad". A file name shorter than four characters would throw here.
        var name = nameExe[..^4];
        // An empty "Display as" field falls back to the file name without its extension.
        var display = string.IsNullOrEmpty(txtDisplay.Text) ? name : txtDisplay.Text;

        // Create the new item as JSON
        var newItem = new CustomItems
        {
            Created = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
            Name = name,
            Display = display,
            Path = fullPath
        };
        // The item is stored before the list and menu are rebuilt, so both of them read the new
        // entry.
        JsonEx.Create<CustomItems>(newItem);

        // Refresh the selection list
        BindCustomData();
        btnDeleteExecutable.Enabled = true;

        // Rebuild the context menu
        ContextMenus.cms.Items.Clear();
        ContextMenus.Create();

        // Clear the displayed name
        txtDisplay.Text = null;
    }

    /// <summary>
    ///     Displays the JSON file in a listbox
    /// </summary>
    private void BindCustomData()
    {
        try
        {
            var allData = JsonEx.Get<CustomItems>();
            // The list is cleared so that repeated calls after save or delete do not duplicate
            // rows.
            clbCustom.Items.Clear();

            // Binding Field
            clbCustom.DisplayMember = "name";

            foreach (var item in allData)
            {
                // This format is parsed back in DeleteExecutableToRun. Change both together.
                clbCustom.Items.Add($"{item.Display} - {item.Name}");
            }
        }
        catch (Exception ex)
        {
            ex.ToLogString(Environment.StackTrace).Action(MethodBase.GetCurrentMethod());
        }
    }

    /// <summary>
    ///     Deletes a json object from user settings
    ///     Loops through "checked" items in checked listbox
    /// </summary>
    private void DeleteExecutableToRun()
    {
        // Gather the checked for deletion
        var runners = new List<CustomItems>();
        // Only checked rows are collected. With none checked, nothing is deleted and the user is
        // told so instead.
        for (var ndx = 0; ndx < clbCustom.CheckedItems.Count; ndx++)
        {
            var display = clbCustom.CheckedItems[ndx].ToString();
            // The list text is "Display - Name", so the key starts three characters after the last
            // " - ". For example, "Notepad - notepad" has it at index 7, so the key starts at
            // index 10 and is "notepad", even when the display name has a hyphen of its own.
            var keyIndex = display!.LastIndexOf(" - ", StringComparison.Ordinal) + 3;
            var key = display[keyIndex..];
            // Only Name is filled in because it is the key this list can recover from the row
            // text.
            var item = new CustomItems { Name = key };

            runners.Add(item);
        }

        // Delete
        if (runners.Count > 0)
        {
            JsonEx.DeleteCustomItems(runners);
            BindCustomData();

            // Rebuild the menu
            ContextMenus.cms.Items.Clear();
            ContextMenus.Create();
        }
        else
        {
            MessageBox.Show("Nothing to do!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
