/*
 * Gives typed access to the menu images embedded under the WinTray.Common.Properties.Resources
 * base name. One ResourceManager is made on first use and kept in the static field. Each image
 * property asks it again on every read, using the key that equals its own name.
 */
using System.Resources;

namespace WinTray.Common.Properties
{
    /// <summary>
    ///     The menu images in Resources.resx
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager? resourceManager;

        /// <summary>
        /// The base name must match the embedded resource's full name; if it does not, the first
        /// GetObject throws MissingManifestResourceException rather than returning null.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceManager ??= new ResourceManager("WinTray.Common.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// nameof keeps the key equal to the property name, so renaming a property needs the
        /// matching resx key renamed; an absent key returns null, which the cast and the ! pass on
        /// to the caller.
        /// </summary>
        internal static Bitmap About => (Bitmap)ResourceManager.GetObject(nameof(About))!;
        internal static Bitmap AdminTools => (Bitmap)ResourceManager.GetObject(nameof(AdminTools))!;
        internal static Bitmap Calculator => (Bitmap)ResourceManager.GetObject(nameof(Calculator))!;
        internal static Bitmap Cleaner => (Bitmap)ResourceManager.GetObject(nameof(Cleaner))!;
        internal static Bitmap Cryptor => (Bitmap)ResourceManager.GetObject(nameof(Cryptor))!;
        internal static Bitmap Exit => (Bitmap)ResourceManager.GetObject(nameof(Exit))!;
        internal static Bitmap Hibernate => (Bitmap)ResourceManager.GetObject(nameof(Hibernate))!;
        internal static Bitmap Internet => (Bitmap)ResourceManager.GetObject(nameof(Internet))!;
        internal static Bitmap LogOff => (Bitmap)ResourceManager.GetObject(nameof(LogOff))!;
        internal static Bitmap Network => (Bitmap)ResourceManager.GetObject(nameof(Network))!;
        internal static Bitmap Options => (Bitmap)ResourceManager.GetObject(nameof(Options))!;
        internal static Bitmap Paint => (Bitmap)ResourceManager.GetObject(nameof(Paint))!;
        internal static Bitmap Photos => (Bitmap)ResourceManager.GetObject(nameof(Photos))!;
        internal static Bitmap Restart => (Bitmap)ResourceManager.GetObject(nameof(Restart))!;
        internal static Bitmap Shutdown => (Bitmap)ResourceManager.GetObject(nameof(Shutdown))!;
        internal static Bitmap StandBy => (Bitmap)ResourceManager.GetObject(nameof(StandBy))!;
        internal static Bitmap SystemInfo => (Bitmap)ResourceManager.GetObject(nameof(SystemInfo))!;
        internal static Bitmap Terminal => (Bitmap)ResourceManager.GetObject(nameof(Terminal))!;
        internal static Bitmap WindowsSettings => (Bitmap)ResourceManager.GetObject(nameof(WindowsSettings))!;
        internal static Bitmap WindowsUpdate => (Bitmap)ResourceManager.GetObject(nameof(WindowsUpdate))!;
    }
}
