namespace WinTray.Common.Forms;

partial class Cryption
{
    private Label lblText;
    private TextBox txtText;
    private Label lblPassphrase;
    private TextBox txtPassphrase;
    private Button btnRandom;
    private Button btnEncrypt;
    private Button btnDecrypt;
    private TextBox txtResult;
    private Button btnClose;

    private void InitializeComponent()
    {
        lblText = new Label();
        txtText = new TextBox();
        lblPassphrase = new Label();
        txtPassphrase = new TextBox();
        btnRandom = new Button();
        btnEncrypt = new Button();
        btnDecrypt = new Button();
        txtResult = new TextBox();
        btnClose = new Button();
        SuspendLayout();
        // 
        // lblText
        // 
        lblText.AutoSize = true;
        lblText.Location = new Point(9, 11);
        lblText.Name = "lblText";
        lblText.Text = "Text:";
        // 
        // txtText
        // 
        txtText.Location = new Point(9, 36);
        txtText.Multiline = true;
        txtText.Name = "txtText";
        txtText.ScrollBars = ScrollBars.Vertical;
        txtText.Size = new Size(440, 100);
        txtText.TabIndex = 0;
        // 
        // lblPassphrase
        // 
        lblPassphrase.AutoSize = true;
        lblPassphrase.Location = new Point(9, 146);
        lblPassphrase.Name = "lblPassphrase";
        lblPassphrase.Text = "Passphrase (empty: built-in):";
        // 
        // txtPassphrase
        // 
        txtPassphrase.Location = new Point(9, 171);
        txtPassphrase.Name = "txtPassphrase";
        txtPassphrase.Size = new Size(346, 27);
        txtPassphrase.TabIndex = 1;
        // 
        // btnRandom
        // 
        btnRandom.Location = new Point(363, 169);
        btnRandom.Name = "btnRandom";
        btnRandom.Size = new Size(86, 31);
        btnRandom.TabIndex = 2;
        btnRandom.Text = "&Random";
        btnRandom.UseVisualStyleBackColor = true;
        btnRandom.Click += BtnRandom_Click;
        // 
        // btnEncrypt
        // 
        btnEncrypt.Location = new Point(271, 210);
        btnEncrypt.Name = "btnEncrypt";
        btnEncrypt.Size = new Size(86, 31);
        btnEncrypt.TabIndex = 3;
        btnEncrypt.Text = "&Encrypt";
        btnEncrypt.UseVisualStyleBackColor = true;
        btnEncrypt.Click += BtnEncrypt_Click;
        // 
        // btnDecrypt
        // 
        btnDecrypt.Location = new Point(363, 210);
        btnDecrypt.Name = "btnDecrypt";
        btnDecrypt.Size = new Size(86, 31);
        btnDecrypt.TabIndex = 4;
        btnDecrypt.Text = "&Decrypt";
        btnDecrypt.UseVisualStyleBackColor = true;
        btnDecrypt.Click += BtnDecrypt_Click;
        // 
        // txtResult
        // 
        txtResult.BackColor = SystemColors.Info;
        txtResult.Location = new Point(9, 251);
        txtResult.Multiline = true;
        txtResult.Name = "txtResult";
        txtResult.ReadOnly = true;
        txtResult.ScrollBars = ScrollBars.Vertical;
        txtResult.Size = new Size(440, 100);
        txtResult.TabIndex = 5;
        // 
        // btnClose
        // 
        btnClose.DialogResult = DialogResult.OK;
        btnClose.Location = new Point(363, 361);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(86, 31);
        btnClose.TabIndex = 6;
        btnClose.Text = "&Close";
        btnClose.UseVisualStyleBackColor = true;
        // 
        // Cryption
        // 
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new Size(459, 404);
        Controls.Add(lblText);
        Controls.Add(txtText);
        Controls.Add(lblPassphrase);
        Controls.Add(txtPassphrase);
        Controls.Add(btnRandom);
        Controls.Add(btnEncrypt);
        Controls.Add(btnDecrypt);
        Controls.Add(txtResult);
        Controls.Add(btnClose);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Cryption";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Encryption";
        ResumeLayout(false);
        PerformLayout();
    }
}
