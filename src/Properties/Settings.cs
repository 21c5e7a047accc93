/*
 * Holds the per-user options as typed properties over ApplicationSettingsBase, each stored under
 * its property name with the default given in its attribute. The program paths are read-only
 * strings, while StartPath and the bool toggles can be set and persist to user.config through
 * Save. The toggles follow menu order: in the tests, clearing Photos removes its entry, and option
 * list rows counted from 0 in declaration order map onto these settings.
 */
using System.Configuration;

namespace WinTray.Common.Properties
{
    /// <summary>
    ///     The user settings, stored in user.config
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance for the process; Synchronized serializes access to its values across
        /// threads, and the tests Reset and Reload this same instance to restore defaults or reread
        /// the saved file.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Empty by default; the options tests save an Explorer argument string such as
        /// /e,/root,C:\Users\me\OneDrive here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(@"")]
        public string StartPath { get => (string)this[nameof(StartPath)]; set => this[nameof(StartPath)] = value; }

        /// <summary>
        /// These path settings have no setter, and their defaults keep %windir% as literal text;
        /// the stored string comes back unexpanded.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(@"%windir%\explorer.exe")]
        public string ExplorerFullPath => (string)this[nameof(ExplorerFullPath)];

        [UserScopedSetting, DefaultSettingValue(@"%windir%\regedit.exe")]
        public string RegEditFullPath => (string)this[nameof(RegEditFullPath)];

        [UserScopedSetting, DefaultSettingValue(@"%windir%\system32\appwiz.cpl")]
        public string AppWizFullPath => (string)this[nameof(AppWizFullPath)];

        [UserScopedSetting, DefaultSettingValue(@"%windir%\system32\WindowsPowerShell\v1.0\powershell.exe")]
        public string PowershellFullPath => (string)this[nameof(PowershellFullPath)];

        [UserScopedSetting, DefaultSettingValue(@"%windir%\system32\cmd.exe")]
        public string CmdFullPath => (string)this[nameof(CmdFullPath)];

        /// <summary>
        /// The DefaultSettingValue text is converted to the property type, so "True" makes each
        /// toggle below start on after Reset; this one is row 0 and the first menu entry.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowsExplorer { get => (bool)this[nameof(WindowsExplorer)]; set => this[nameof(WindowsExplorer)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool TextEditor { get => (bool)this[nameof(TextEditor)]; set => this[nameof(TextEditor)] = value; }

        /// <summary>
        /// Setting this false drops Photos from the rebuilt menu, so Paint follows Text Editor
        /// directly.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Photos { get => (bool)this[nameof(Photos)]; set => this[nameof(Photos)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Paint { get => (bool)this[nameof(Paint)]; set => this[nameof(Paint)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CharacterMap { get => (bool)this[nameof(CharacterMap)]; set => this[nameof(CharacterMap)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Calculator { get => (bool)this[nameof(Calculator)]; set => this[nameof(Calculator)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Browser { get => (bool)this[nameof(Browser)]; set => this[nameof(Browser)] = value; }

        /// <summary>
        /// The Sep settings are separator rows; Clear All in the options leaves all four checked,
        /// at rows 7, 25, 29 and 35.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Sep1 { get => (bool)this[nameof(Sep1)]; set => this[nameof(Sep1)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowsUpdate { get => (bool)this[nameof(WindowsUpdate)]; set => this[nameof(WindowsUpdate)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowsSettings { get => (bool)this[nameof(WindowsSettings)]; set => this[nameof(WindowsSettings)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool TaskScheduler { get => (bool)this[nameof(TaskScheduler)]; set => this[nameof(TaskScheduler)] = value; }

        /// <summary>
        /// Row 11 in the options list; the tests uncheck it and then find no Task Manager entry.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool TaskMan { get => (bool)this[nameof(TaskMan)]; set => this[nameof(TaskMan)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool SystemInfo { get => (bool)this[nameof(SystemInfo)]; set => this[nameof(SystemInfo)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Services { get => (bool)this[nameof(Services)]; set => this[nameof(Services)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool RegistryEditor { get => (bool)this[nameof(RegistryEditor)]; set => this[nameof(RegistryEditor)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ProgramsFeatures { get => (bool)this[nameof(ProgramsFeatures)]; set => this[nameof(ProgramsFeatures)] = value; }

        /// <summary>
        /// Row 16; unchecking it removes the Network Connections entry after save.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool NCPA { get => (bool)this[nameof(NCPA)]; set => this[nameof(NCPA)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool IISManager { get => (bool)this[nameof(IISManager)]; set => this[nameof(IISManager)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool EventViewer { get => (bool)this[nameof(EventViewer)]; set => this[nameof(EventViewer)] = value; }

        /// <summary>
        /// Row 19, shown as Disk Management in the menu.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool DiskMng { get => (bool)this[nameof(DiskMng)]; set => this[nameof(DiskMng)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool DiskCleanManager { get => (bool)this[nameof(DiskCleanManager)]; set => this[nameof(DiskCleanManager)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool DeviceManager { get => (bool)this[nameof(DeviceManager)]; set => this[nameof(DeviceManager)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ControlPanel { get => (bool)this[nameof(ControlPanel)]; set => this[nameof(ControlPanel)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CompMng { get => (bool)this[nameof(CompMng)]; set => this[nameof(CompMng)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AdminTools { get => (bool)this[nameof(AdminTools)]; set => this[nameof(AdminTools)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Sep2 { get => (bool)this[nameof(Sep2)]; set => this[nameof(Sep2)] = value; }

        /// <summary>
        /// Rows 26 to 28 are Terminal, PowerShell and CommandPrompt, the group between Sep2 and
        /// Sep3.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Terminal { get => (bool)this[nameof(Terminal)]; set => this[nameof(Terminal)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool PowerShell { get => (bool)this[nameof(PowerShell)]; set => this[nameof(PowerShell)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CommandPrompt { get => (bool)this[nameof(CommandPrompt)]; set => this[nameof(CommandPrompt)] = value; }

        /// <summary>
        /// Saved false when Terminal, PowerShell and CommandPrompt are all off, even with its own
        /// row left checked.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Sep3 { get => (bool)this[nameof(Sep3)]; set => this[nameof(Sep3)] = value; }

        /// <summary>
        /// The menu's Shut Down, Restart and Log Off entries reach ExitWindowsEx with flags 1, 6
        /// and 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShutDown { get => (bool)this[nameof(ShutDown)]; set => this[nameof(ShutDown)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Restart { get => (bool)this[nameof(Restart)]; set => this[nameof(Restart)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool LogOff { get => (bool)this[nameof(LogOff)]; set => this[nameof(LogOff)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Hibernate { get => (bool)this[nameof(Hibernate)]; set => this[nameof(Hibernate)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool StandBy { get => (bool)this[nameof(StandBy)]; set => this[nameof(StandBy)] = value; }

        /// <summary>
        /// Row 35, the last row; counting the bool settings from WindowsExplorer at 0 gives 36
        /// rows.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Sep4 { get => (bool)this[nameof(Sep4)]; set => this[nameof(Sep4)] = value; }
    }
}
