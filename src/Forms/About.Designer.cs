namespace WinTray.Common.Forms;

partial class About
{
    private Label lblProduct;
    private Button btnClose;

    private void InitializeComponent()
    {
        lblProduct = new Label();
        btnClose = new Button();
        SuspendLayout();
        // 
        // lblProduct
        // 
        lblProduct.Location = new Point(12, 16);
        lblProduct.Name = "lblProduct";
        lblProduct.Size = new Size(340, 40);
        lblProduct.TabIndex = 1;
        // 
        // btnClose
        // 
        btnClose.DialogResult = DialogResult.OK;
        btnClose.Location = new Point(266, 64);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(86, 31);
        btnClose.TabIndex = 0;
        btnClose.Text = "&Close";
        btnClose.UseVisualStyleBackColor = true;
        // 
        // About
        // 
        AcceptButton = btnClose;
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new Size(364, 107);
        Controls.Add(lblProduct);
        Controls.Add(btnClose);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "About";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "About";
        ResumeLayout(false);
    }
}
