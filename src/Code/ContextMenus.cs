/*
 * Builds the tray's context menu into one shared static strip and wires each entry to an action.
 * Create reads boolean user settings to decide which launcher entries and separators to add. It
 * then appends custom entries from the JSON store and a fixed tail of built-in entries. Launcher
 * entries keep a path, arguments and elevation flags in their Click handler and pass them to
 * RunTasks, which starts a process. The other entries keep a CodeTypes value and go to BootTasks,
 * which powers off, suspends, exits or opens a modal dialog, while failures are reported through
 * Messages.Action.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using WinTray.Common.Forms;
using WinTray.Common.Properties;

using static WinTray.Common.Code.Enums;
using static WinTray.Common.Code.IconToBitmap;

namespace WinTray.Common.Code
{
    public class ContextMenus
    {
        /// <summary>
        /// Every call to Create adds to this one strip without clearing it, so a second call
        /// appends another copy of all enabled entries.
        /// </summary>
        internal static readonly ContextMenuStrip cms = new();

        /// <summary>
        /// Returns the strip even when building fails partway: the catch reports the exception and
        /// the items added before it stay in place.
        /// </summary>
        public static ContextMenuStrip Create()
        {
            try
            {
                #region Custom apps

                // The icon comes from the configured full path after expanding variables such as
                // %SystemRoot%, while the command is the bare name explorer.exe, which RunTasks
                // accepts without a file check; StartPath becomes the argument.
                if (Settings.Default.WindowsExplorer) AddMenuItem(cms, "Windows Explorer", Get(Environment.ExpandEnvironmentVariables(Settings.Default.ExplorerFullPath)), "explorer.exe", Settings.Default.StartPath);
                // FileAssociation.Get returns the executable registered for .txt, used as both
                // icon source and command, so the entry follows whichever editor is associated
                // with text files.
                if (Settings.Default.TextEditor) AddMenuItem(cms, "Text Editor", Get(FileAssociation.Get(".txt")), FileAssociation.Get(".txt"));
                // A protocol URI can only be opened through the shell, so this entry relies on the
                // default shellexecute of true.
                if (Settings.Default.Photos) AddMenuItem(cms, "Photos", Resources.Photos, "ms-photos://");
                // Paint starts without the shell, where a runas verb would have no effect; mspaint
                // passes RunTasks by its name being on the allowed list, not by File.Exists.
                if (Settings.Default.Paint) AddMenuItem(cms, "Paint", Resources.Paint, "mspaint", runas: false, shellexecute: false);
                if (Settings.Default.CharacterMap) AddMenuItem(cms, "Character Map", Get(Path.Combine(Environment.SystemDirectory, "charmap.exe")), Path.Combine(Environment.SystemDirectory, "charmap.exe"));
                if (Settings.Default.Calculator) AddMenuItem(cms, "Calculator", Resources.Calculator, Path.Combine(Environment.SystemDirectory, "calc.exe"));
                if (Settings.Default.Browser) AddMenuItem(cms, "Browser", Resources.Internet, "https://");
                // Separators are separate settings, so one is added even when every entry in the
                // group above it is switched off.
                if (Settings.Default.Sep1) AddSeparator(cms);

                if (Settings.Default.WindowsUpdate) AddMenuItem(cms, "Windows Update", Resources.WindowsUpdate, "ms-settings:windowsupdate");
                if (Settings.Default.WindowsSettings) AddMenuItem(cms, "Windows Settings", Resources.WindowsSettings, "ms-settings:");
                // The .msc console gets /s as its argument with runas false, and the shell opens
                // it through its file association.
                if (Settings.Default.TaskScheduler) AddMenuItem(cms, "Task Scheduler", Get(Path.Combine(Environment.SystemDirectory, "taskschd.msc")), Path.Combine(Environment.SystemDirectory, "taskschd.msc"), "/s", false);
                if (Settings.Default.TaskMan) AddMenuItem(cms, "Task Manager", Get(Path.Combine(Environment.SystemDirectory, "taskmgr.exe")), Path.Combine(Environment.SystemDirectory, "taskmgr.exe"));
                // System Info runs the program registered for .nfo files, found the same way as
                // the text editor.
                if (Settings.Default.SystemInfo) AddMenuItem(cms, "System Info", Get(FileAssociation.Get(".nfo")), FileAssociation.Get(".nfo"));
                if (Settings.Default.Services) AddMenuItem(cms, "Services", Get(Path.Combine(Environment.SystemDirectory, "services.msc")), Path.Combine(Environment.SystemDirectory, "services.msc"));
                // runas true makes RunTasks set the runas verb so the shell asks for elevation;
                // the empty string means no arguments.
                if (Settings.Default.RegistryEditor) AddMenuItem(cms, "Registry Editor", Get(Environment.ExpandEnvironmentVariables(Settings.Default.RegEditFullPath)), "regedit.exe", "", true);
                // The double && shows as one ampersand, because a single & in menu text marks the
                // next character as the access key; control runs with appwiz.cpl as its argument.
                if (Settings.Default.ProgramsFeatures) AddMenuItem(cms, "Programs && Features", Get(Environment.ExpandEnvironmentVariables(Settings.Default.AppWizFullPath)), "control", "appwiz.cpl");
                // Here the .cpl file itself is the command, so File.Exists on the system-directory
                // path decides whether it runs.
                if (Settings.Default.NCPA) AddMenuItem(cms, "Network Connections", Resources.Network, Path.Combine(Environment.SystemDirectory, "ncpa.cpl"));
                if (Settings.Default.IISManager) AddMenuItem(cms, "IIS Manager", Get(Path.Combine(Environment.SystemDirectory, @"inetsrv\InetMgr.exe")), Path.Combine(Environment.SystemDirectory, @"inetsrv\InetMgr.exe"));
                if (Settings.Default.EventViewer) AddMenuItem(cms, "Event Viewer", Get(Path.Combine(Environment.SystemDirectory, "eventvwr.msc")), Path.Combine(Environment.SystemDirectory, "eventvwr.msc"), "/s", false);
                if (Settings.Default.DiskMng) AddMenuItem(cms, "Disk Management", Get(Path.Combine(Environment.SystemDirectory, "diskmgmt.msc")), Path.Combine(Environment.SystemDirectory, "diskmgmt.msc"));
                if (Settings.Default.DiskCleanManager) AddMenuItem(cms, "Disk Cleanup", Resources.Cleaner, "cleanmgr.exe");
                if (Settings.Default.DeviceManager) AddMenuItem(cms, "Device Manager", Get(Path.Combine(Environment.SystemDirectory, "devmgmt.msc")), Path.Combine(Environment.SystemDirectory, "devmgmt.msc"));
                if (Settings.Default.ControlPanel) AddMenuItem(cms, "Control Panel", Get(Path.Combine(Environment.SystemDirectory, "control.exe")), Path.Combine(Environment.SystemDirectory, "control.exe"));
                if (Settings.Default.CompMng) AddMenuItem(cms, "Computer Management", Get(Path.Combine(Environment.SystemDirectory, "compmgmt.msc")), Path.Combine(Environment.SystemDirectory, "compmgmt.msc"));
                if (Settings.Default.AdminTools) AddMenuItem(cms, "Admin Tools", Resources.AdminTools, "control", "admintools");
                if (Settings.Default.Sep2) AddSeparator(cms);

                // The path stays unexpanded here; RunTasks expands %LocalAppData% before its
                // existence check, and the entry runs elevated through the shell.
                if (Settings.Default.Terminal) AddMenuItem(cms, "Terminal", Resources.Terminal, @"%LocalAppData%\Microsoft\WindowsApps\wt.exe", "", true, false);
                // PowerShell starts elevated with -NoExit so its window stays open after the
                // command sets the location to c:\ and clears the screen; the icon uses the
                // configured full path, the command the bare name.
                if (Settings.Default.PowerShell) AddMenuItem(cms, "PowerShell", Get(Environment.ExpandEnvironmentVariables(Settings.Default.PowershellFullPath)), "powershell.exe", @"-NoExit -Command ""Set-Location 'c:\'""; clear", true);
                // /k keeps cmd open after it runs cd\, which moves to the root of the current
                // drive.
                if (Settings.Default.CommandPrompt) AddMenuItem(cms, "Command Prompt", Get(Environment.ExpandEnvironmentVariables(Settings.Default.CmdFullPath)), Path.Combine(Environment.SystemDirectory, "cmd.exe"), "/k cd\\", true);
                if (Settings.Default.Sep3) AddSeparator(cms);
                #endregion

                #region Custom entries
                // Power entries carry a CodeTypes value instead of a path, so their clicks go to
                // BootTasks rather than RunTasks.
                if (Settings.Default.ShutDown) AddMenuItem(cms, "Shut Down", Resources.Shutdown, CodeTypes.BOOT);
                if (Settings.Default.Restart) AddMenuItem(cms, "Restart", Resources.Restart, CodeTypes.RESTART);
                if (Settings.Default.LogOff) AddMenuItem(cms, "Log Off", Resources.LogOff, CodeTypes.LOGOFF);
                if (Settings.Default.Hibernate) AddMenuItem(cms, "Hibernate", Resources.Hibernate, CodeTypes.HIBERNATE);
                if (Settings.Default.StandBy) AddMenuItem(cms, "Stand By", Resources.StandBy, CodeTypes.STANDBY);
                if (Settings.Default.Sep4) AddSeparator(cms);

                // Custom entries come from the JSON store and are sorted by Name, not by the text
                // they display.
                IOrderedEnumerable<CustomItems> customItems = JsonEx.Get<CustomItems>().OrderBy(x => x.Name);
                if (customItems.Any())
                {
                    foreach (CustomItems? item in customItems)
                    {
                        // Display replaces Name only when it is non-empty; for example Name
                        // "Tools" with Display "" shows Tools.
                        string? name = item.Display.Length == 0
                            ? item.Name
                            : item.Display;

                        // IconToBitmap.Get returns null for a missing file, which leaves the item
                        // without an image; a click still reaches RunTasks, which warns when the
                        // path is gone.
                        AddMenuItem(cms, name, Get(item.Path), item.Path);
                    }

                    // This closing separator is added only when at least one custom entry exists.
                    AddSeparator(cms);
                }

                // These four entries and Exit are added whatever the settings say.
                AddMenuItem(cms, "Encryption", Resources.Cryptor, CodeTypes.ENCRYPTION);
                AddMenuItem(cms, "System Data", Resources.SystemInfo, CodeTypes.SYSTEMDATA);
                AddMenuItem(cms, "Options", Resources.Options, CodeTypes.OPTIONS);
                AddMenuItem(cms, "About", Resources.About, CodeTypes.ABOUT);
                AddSeparator(cms);
                AddMenuItem(cms, "Exit", Resources.Exit, CodeTypes.EXIT);
                #endregion
            }
            catch (Exception ex)
            {
                Messages.Action(ex.ToLogString(Environment.StackTrace), MethodBase.GetCurrentMethod(), icon: MessageBoxIcon.Error, debug: true);
            }

            return cms;
        }

        /// <summary>
        /// Starts a process for a launcher entry. The path passes when the file exists or when it
        /// equals one of the listed names and URIs that File.Exists cannot confirm; anything else
        /// shows a warning with the path instead.
        /// </summary>
        static void RunTasks(string path, string args, bool runas, bool shellexecute = true)
        {
            // Only this exact string is expanded, and once expanded it no longer equals the
            // literal in the list below, so File.Exists alone decides for Terminal.
            if (path == @"%LocalAppData%\Microsoft\WindowsApps\wt.exe") path = Environment.ExpandEnvironmentVariables(path);
            if (File.Exists(path) || path == "https://" || path == "control" || path == "powershell.exe" || path == "explorer.exe" || path == "regedit.exe" || path == "ms-photos://" || path == "mspaint" || path == "ms-settings:" || path == "ms-settings:windowsupdate" || path == "cleanmgr.exe" || path == @"%LocalAppData%\Microsoft\WindowsApps\wt.exe")
            {
                try
                {
                    // The runas verb asks for elevation but only takes effect when UseShellExecute
                    // is true; an empty verb uses the default action.
                    ProcessStartInfo info = new ProcessStartInfo(path) { UseShellExecute = shellexecute, Verb = runas ? "runas" : "", FileName = path, Arguments = args };
                    // The Process handle is disposed at once, while the started program keeps
                    // running.
                    using var process = Process.Start(info);
                }
                catch (Win32Exception) { return; }
                catch (Exception ex)
                {
                    // Other exceptions are reported with the path in front; a Win32Exception,
                    // which Process.Start raises for launch failures such as a declined elevation
                    // prompt, returns with no message.
                    Messages.Action($"{path}{Environment.NewLine}{ex.ToLogString(Environment.StackTrace)}", MethodBase.GetCurrentMethod(), icon: MessageBoxIcon.Error, debug: true);
                }
            }
            else
            {
                MessageBox.Show($"The application or link cannot be found. Please ensure it is installed correctly.{Environment.NewLine}{Environment.NewLine}{path}", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The Click closure captures this call's path, args and flags, so each item launches its
        /// own target.
        /// </summary>
        static void AddMenuItem(ContextMenuStrip cms, string text, Bitmap resource, string path, string args = "", bool runas = false, bool shellexecute = true)
        {
            var item = new ToolStripMenuItem
            {
                Text = text,
                Image = resource
            };
            item.Click += (sender, e) => RunTasks(path, args, runas, shellexecute);

            cms.Items.Add(item);
        }

        /// <summary>
        /// Internal overload for entries handled by BootTasks; the clicked item arrives as sender,
        /// which lets BootTasks disable it while a dialog is open.
        /// </summary>
        internal static void AddMenuItem(ContextMenuStrip cms, string text, Bitmap resource, CodeTypes codeType)
        {
            var item = new ToolStripMenuItem
            {
                Text = text,
                Image = resource

            };
            item.Click += (sender, e) => BootTasks(sender, codeType);

            cms.Items.Add(item);
        }

        static void AddSeparator(ContextMenuStrip cms)
        {
            cms.Items.Add(new ToolStripSeparator());
        }

        /// <summary>
        /// Dispatches on a CodeTypes value. Dialog cases disable the clicked item before ShowDialog
        /// and enable it again once the modal dialog closes, so the same dialog cannot be opened
        /// twice from the menu; the cast requires sender to be a ToolStripMenuItem.
        /// </summary>
        static void BootTasks(object sender, CodeTypes codeType)
        {
            try
            {
                switch (codeType)
                {
                    case CodeTypes.EXIT:
                        // Application.Exit closes all forms and ends the message loop.
                        Application.Exit();
                        break;
                    case CodeTypes.BOOT:
                        // Boot.DoSRL gets a different number per entry: 1 for Shut Down, 6 for
                        // Restart and 0 for Log Off.
                        Boot.DoSRL(1);
                        break;
                    case CodeTypes.RESTART:
                        Boot.DoSRL(6);
                        break;
                    case CodeTypes.LOGOFF:
                        Boot.DoSRL(0);
                        break;
                    case CodeTypes.HIBERNATE:
                        // The two true arguments force the state change and disable wake events.
                        Application.SetSuspendState(PowerState.Hibernate, true, true);
                        break;
                    case CodeTypes.STANDBY:
                        Application.SetSuspendState(PowerState.Suspend, true, true);
                        break;
                    case CodeTypes.OPTIONS:
                        {
                            ((ToolStripMenuItem)sender).Enabled = false;
                            // using disposes the form when the case block ends, after the dialog
                            // has closed.
                            using var oform = new Options();
                            oform.ShowDialog();
                            ((ToolStripMenuItem)sender).Enabled = true;
                            break;
                        }
                    case CodeTypes.ABOUT:
                        {
                            ((ToolStripMenuItem)sender).Enabled = false;
                            using var aform = new About();
                            aform.ShowDialog();
                            ((ToolStripMenuItem)sender).Enabled = true;
                            break;
                        }
                    case CodeTypes.SYSTEMDATA:
                        {
                            ((ToolStripMenuItem)sender).Enabled = false;
                            using var sform = new SystemData();
                            sform.ShowDialog();
                            ((ToolStripMenuItem)sender).Enabled = true;
                            break;
                        }
                    case CodeTypes.ENCRYPTION:
                        {
                            ((ToolStripMenuItem)sender).Enabled = false;
                            using var cform = new Cryption();
                            cform.ShowDialog();
                            ((ToolStripMenuItem)sender).Enabled = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // A failure in any action, including a power call, is reported here instead of
                // reaching the menu's click handling.
                Messages.Action(ex.ToLogString(Environment.StackTrace), MethodBase.GetCurrentMethod(), icon: MessageBoxIcon.Error, debug: true);
            }
        }
    }
}
