/*
 * Lists machine, user, OS and runtime facts, filled once when the form is built.
 */
namespace WinTray.Common.Forms;

/// <summary>
///     The form that lists facts about this system
/// </summary>
public partial class SystemData : Form
{
    /// <summary>
    ///     The constructor
    /// </summary>
    public SystemData()
    {
        InitializeComponent();
        // TickCount goes negative after about 24.9 days; the uint cast reads int.MinValue as
        // 2147483648 ms, so the span stays positive until it wraps near 49.7 days.
        lstData.Items.AddRange(new object[]
        {
            $"Computer name: {Environment.MachineName}",
            $"User: {Environment.UserDomainName}\\{Environment.UserName}",
            $"OS version: {Environment.OSVersion}",
            $"64-bit OS: {Environment.Is64BitOperatingSystem}",
            $"Processors: {Environment.ProcessorCount}",
            $"CLR version: {Environment.Version}",
            $"Time since start: {TimeSpan.FromMilliseconds((uint)Environment.TickCount)}"
        });
    }
}
