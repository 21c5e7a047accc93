namespace WinTray.Common.Forms;

/// <summary>
///     The form that shows the product name and version
/// </summary>
public partial class About : Form
{
    /// <summary>
    ///     The constructor
    /// </summary>
    public About()
    {
        InitializeComponent();
        lblProduct.Text = $"{Application.ProductName} {Application.ProductVersion}";
    }
}
