namespace WinTray.Common.Forms;

partial class SystemData
{
    private ListBox lstData;
    private Button btnClose;

    private void InitializeComponent()
    {
        lstData = new ListBox();
        btnClose = new Button();
        SuspendLayout();
        // 
        // lstData
        // 
        lstData.FormattingEnabled = true;
        lstData.Location = new Point(12, 12);
        lstData.Name = "lstData";
        lstData.SelectionMode = SelectionMode.None;
        lstData.Size = new Size(440, 184);
        lstData.TabIndex = 1;
        // 
        // btnClose
        // 
        btnClose.DialogResult = DialogResult.OK;
        btnClose.Location = new Point(366, 206);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(86, 31);
        btnClose.TabIndex = 0;
        btnClose.Text = "&Close";
        btnClose.UseVisualStyleBackColor = true;
        // 
        // SystemData
        // 
        AcceptButton = btnClose;
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new Size(464, 249);
        Controls.Add(lstData);
        Controls.Add(btnClose);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SystemData";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "System Data";
        ResumeLayout(false);
    }
}
