using System.Reflection;
using WinTray.Common.Code;

namespace WinTray.Common.Forms;

/// <summary>
///     The form that encrypts and decrypts text with a passphrase
/// </summary>
public partial class Cryption : Form
{
    /// <summary>
    ///     The constructor
    /// </summary>
    public Cryption()
    {
        InitializeComponent();
    }

    private async void BtnEncrypt_Click(object sender, EventArgs e)
    {
        await CryptAsync(true);
    }

    private async void BtnDecrypt_Click(object sender, EventArgs e)
    {
        await CryptAsync(false);
    }

    private void BtnRandom_Click(object sender, EventArgs e)
    {
        txtPassphrase.Text = Encryption.GetRandomPassphrase();
    }

    /// <summary>
    ///     Encrypts (true) or decrypts (false) the text; an empty passphrase uses the built-in one
    /// </summary>
    private async Task CryptAsync(bool direction)
    {
        try
        {
            txtResult.Text = txtPassphrase.Text.Length == 0
                ? await Encryption.CryptAsync(direction, txtText.Text)
                : await Encryption.CryptAsync(direction, txtText.Text, txtPassphrase.Text);
        }
        catch (Exception ex)
        {
            Messages.Action(ex.ToLogString(Environment.StackTrace), MethodBase.GetCurrentMethod(), icon: MessageBoxIcon.Error);
        }
    }
}
