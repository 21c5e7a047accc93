/*
 * Opens each dialog and reads its controls by name. Encryption is driven through the form's
 * buttons, decryption failures through Encryption.CryptAsync directly, and the system data and
 * about forms through their text.
 */
using System.Security.Cryptography;
using WinTray.Common.Code;
using WinTray.Common.Forms;

namespace WinTray.Tests;

public class DialogTests : TrayTest
{
    private const string Encrypted = "Z4VFsbt1owEO0n8qxmcNmz1cNum+QBPYkyoEqusLs0o=";

    [Fact]
    public void CryptionEncryptsAndDecryptsWithThePassphraseOrTheBuiltInOne()
    {
        using var form = new Cryption();
        form.Show();
        var result = Find<TextBox>(form, "txtResult");
        string Crypt(string button, string text, string passphrase)
        {
            Find<TextBox>(form, "txtText").Text = text;
            Find<TextBox>(form, "txtPassphrase").Text = passphrase;
            // Clearing the result lets the wait treat any text as the click's output; DoEvents
            // pumps messages so the async handler's continuation can run, with a 10 s limit.
            result.Text = "";
            Find<Button>(form, button).PerformClick();
            SpinWait.SpinUntil(() => { Application.DoEvents(); return result.Text.Length > 0; }, 10000);
            return result.Text;
        }

        Assert.Equal(Encrypted, Crypt("btnEncrypt", "Hello, tray!", "correct horse"));
        Assert.Equal("Hello, tray!", Crypt("btnDecrypt", Encrypted, "correct horse"));
        // An empty passphrase makes the form use the built-in one, which gives different output
        // from the same text.
        Assert.Equal("f0CcOXeMD19OGbzMzl79CmVMlXlTc7tBptQ+xy4I4MQ=", Crypt("btnEncrypt", "Hello, tray!", ""));
    }

    [Fact]
    public async Task DecryptionFailsWithAnotherPassphraseOrTextThatIsNotEncrypted()
    {
        // ThrowsAnyAsync also accepts types derived from CryptographicException; ThrowsAsync needs
        // FormatException itself.
        await Assert.ThrowsAnyAsync<CryptographicException>(() => Encryption.CryptAsync(false, Encrypted, "wrong horse"));
        await Assert.ThrowsAsync<FormatException>(() => Encryption.CryptAsync(false, "Hello, tray!", "correct horse"));
    }

    [Fact]
    public void SystemDataListsThisMachine()
    {
        using var form = new SystemData();

        Assert.Contains($"Computer name: {Environment.MachineName}", Find<ListBox>(form, "lstData").Items.Cast<string>());
    }

    [Fact]
    public void AboutShowsTheProductVersion()
    {
        using var form = new About();

        Assert.Contains(Application.ProductVersion, Find<Label>(form, "lblProduct").Text);
    }
}
