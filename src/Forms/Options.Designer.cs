using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinTray.Common.Forms;

partial class Options
{
    private IContainer components;
    private TabControl tcCustom;
    private TabPage tpStart;
    private TextBox txtExample;
    private Label lblExample;
    private Label lblInfo;
    private TextBox txtPath;
    private Label lblPath;
    private Button btnSavePath;
    private TabPage tpStandard;
    private Button btnClearAll;
    private Button btnSelectAll;
    private Button btnSaveMenuOptions;
    private CheckedListBox clbStandard;
    private Button btnClose;
    private TabPage tpCustomItems;
    private Label lblInstructions;
    private TextBox txtExecutable;
    private Button btnSelectExecutable;
    private Button btnTestExecutable;
    private Button btnSaveExecutable;
    private CheckedListBox clbCustom;
    private Button btnDeleteExecutable;
    private TextBox txtDisplay;
    private Label lblDisplay;

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(Options));
        tcCustom = new TabControl();
        tpStart = new TabPage();
        txtExample = new TextBox();
        lblExample = new Label();
        lblInfo = new Label();
        txtPath = new TextBox();
        lblPath = new Label();
        btnSavePath = new Button();
        tpStandard = new TabPage();
        btnClearAll = new Button();
        btnSelectAll = new Button();
        btnSaveMenuOptions = new Button();
        clbStandard = new CheckedListBox();
        tpCustomItems = new TabPage();
        txtDisplay = new TextBox();
        lblDisplay = new Label();
        btnDeleteExecutable = new Button();
        clbCustom = new CheckedListBox();
        btnSaveExecutable = new Button();
        btnTestExecutable = new Button();
        btnSelectExecutable = new Button();
        txtExecutable = new TextBox();
        lblInstructions = new Label();
        btnClose = new Button();
        tcCustom.SuspendLayout();
        tpStart.SuspendLayout();
        tpStandard.SuspendLayout();
        tpCustomItems.SuspendLayout();
        SuspendLayout();
        // 
        // tcCustom
        // 
        tcCustom.Controls.Add(tpStart);
        tcCustom.Controls.Add(tpStandard);
        tcCustom.Controls.Add(tpCustomItems);
        tcCustom.Location = new Point(14, 16);
        tcCustom.Margin = new Padding(3, 4, 3, 4);
        tcCustom.Name = "tcCustom";
        tcCustom.SelectedIndex = 0;
        tcCustom.Size = new Size(431, 736);
        tcCustom.TabIndex = 10;
        // 
        // tpStart
        // 
        tpStart.Controls.Add(txtExample);
        tpStart.Controls.Add(lblExample);
        tpStart.Controls.Add(lblInfo);
        tpStart.Controls.Add(txtPath);
        tpStart.Controls.Add(lblPath);
        tpStart.Controls.Add(btnSavePath);
        tpStart.Location = new Point(4, 29);
        tpStart.Margin = new Padding(3, 4, 3, 4);
        tpStart.Name = "tpStart";
        tpStart.Size = new Size(423, 703);
        tpStart.TabIndex = 2;
        tpStart.Text = "Start Path";
        tpStart.UseVisualStyleBackColor = true;
        // 
        // txtExample
        // 
        txtExample.BackColor = SystemColors.Info;
        txtExample.Location = new Point(9, 200);
        txtExample.Margin = new Padding(3, 4, 3, 4);
        txtExample.Name = "txtExample";
        txtExample.ReadOnly = true;
        txtExample.Size = new Size(399, 27);
        txtExample.TabIndex = 16;
        txtExample.TabStop = false;
        txtExample.Text = "/e,/root,%HOMEDRIVE%%HOMEPATH%\\OneDrive";
        txtExample.DoubleClick += TxtExample_DoubleClick;
        // 
        // lblExample
        // 
        lblExample.AutoSize = true;
        lblExample.Location = new Point(9, 173);
        lblExample.Name = "lblExample";
        lblExample.Size = new Size(209, 20);
        lblExample.TabIndex = 15;
        lblExample.Text = "Example (double-click to use):";
        // 
        // lblInfo
        // 
        lblInfo.ForeColor = Color.MidnightBlue;
        lblInfo.Location = new Point(9, 80);
        lblInfo.Name = "lblInfo";
        lblInfo.Size = new Size(400, 84);
        lblInfo.TabIndex = 13;
        lblInfo.Text = resources.GetString("lblInfo.Text");
        // 
        // txtPath
        // 
        txtPath.BackColor = SystemColors.Window;
        txtPath.Location = new Point(9, 40);
        txtPath.Margin = new Padding(3, 4, 3, 4);
        txtPath.Name = "txtPath";
        txtPath.Size = new Size(399, 27);
        txtPath.TabIndex = 11;
        // 
        // lblPath
        // 
        lblPath.AutoSize = true;
        lblPath.Location = new Point(9, 11);
        lblPath.Name = "lblPath";
        lblPath.Size = new Size(270, 20);
        lblPath.TabIndex = 10;
        lblPath.Text = "Enter the path in which to start Explorer";
        // 
        // btnSavePath
        // 
        btnSavePath.FlatStyle = FlatStyle.Flat;
        btnSavePath.Location = new Point(326, 247);
        btnSavePath.Margin = new Padding(3, 4, 3, 4);
        btnSavePath.Name = "btnSavePath";
        btnSavePath.Size = new Size(86, 31);
        btnSavePath.TabIndex = 12;
        btnSavePath.Text = "&Save";
        btnSavePath.UseVisualStyleBackColor = true;
        btnSavePath.Click += BtnSavePath_Click;
        // 
        // tpStandard
        // 
        tpStandard.Controls.Add(btnClearAll);
        tpStandard.Controls.Add(btnSelectAll);
        tpStandard.Controls.Add(btnSaveMenuOptions);
        tpStandard.Controls.Add(clbStandard);
        tpStandard.Location = new Point(4, 29);
        tpStandard.Margin = new Padding(3, 4, 3, 4);
        tpStandard.Name = "tpStandard";
        tpStandard.Padding = new Padding(3, 4, 3, 4);
        tpStandard.Size = new Size(423, 703);
        tpStandard.TabIndex = 0;
        tpStandard.Text = "Menu Options";
        tpStandard.UseVisualStyleBackColor = true;
        // 
        // btnClearAll
        // 
        btnClearAll.FlatStyle = FlatStyle.Flat;
        btnClearAll.Location = new Point(104, 653);
        btnClearAll.Margin = new Padding(3, 4, 3, 4);
        btnClearAll.Name = "btnClearAll";
        btnClearAll.Size = new Size(86, 31);
        btnClearAll.TabIndex = 3;
        btnClearAll.TabStop = false;
        btnClearAll.Text = "&Clear All";
        btnClearAll.UseVisualStyleBackColor = true;
        btnClearAll.Click += BtnClearAll_Click;
        // 
        // btnSelectAll
        // 
        btnSelectAll.FlatStyle = FlatStyle.Flat;
        btnSelectAll.Location = new Point(9, 653);
        btnSelectAll.Margin = new Padding(3, 4, 3, 4);
        btnSelectAll.Name = "btnSelectAll";
        btnSelectAll.Size = new Size(86, 31);
        btnSelectAll.TabIndex = 2;
        btnSelectAll.TabStop = false;
        btnSelectAll.Text = "S&elect All";
        btnSelectAll.UseVisualStyleBackColor = true;
        btnSelectAll.Click += BtnSelectAll_Click;
        // 
        // btnSaveMenuOptions
        // 
        btnSaveMenuOptions.FlatStyle = FlatStyle.Flat;
        btnSaveMenuOptions.Location = new Point(326, 653);
        btnSaveMenuOptions.Margin = new Padding(3, 4, 3, 4);
        btnSaveMenuOptions.Name = "btnSaveMenuOptions";
        btnSaveMenuOptions.Size = new Size(86, 31);
        btnSaveMenuOptions.TabIndex = 1;
        btnSaveMenuOptions.Text = "Sa&ve";
        btnSaveMenuOptions.UseVisualStyleBackColor = true;
        btnSaveMenuOptions.Click += BtnSaveMenuOptions_Click;
        // 
        // clbStandard
        // 
        clbStandard.CheckOnClick = true;
        clbStandard.FormattingEnabled = true;
        clbStandard.Location = new Point(9, 11);
        clbStandard.Margin = new Padding(3, 4, 3, 4);
        clbStandard.Name = "clbStandard";
        clbStandard.Size = new Size(398, 620);
        clbStandard.TabIndex = 0;
        clbStandard.ItemCheck += ClbStandard_ItemCheck;
        // 
        // tpCustomItems
        // 
        tpCustomItems.Controls.Add(txtDisplay);
        tpCustomItems.Controls.Add(lblDisplay);
        tpCustomItems.Controls.Add(btnDeleteExecutable);
        tpCustomItems.Controls.Add(clbCustom);
        tpCustomItems.Controls.Add(btnSaveExecutable);
        tpCustomItems.Controls.Add(btnTestExecutable);
        tpCustomItems.Controls.Add(btnSelectExecutable);
        tpCustomItems.Controls.Add(txtExecutable);
        tpCustomItems.Controls.Add(lblInstructions);
        tpCustomItems.Location = new Point(4, 29);
        tpCustomItems.Margin = new Padding(3, 4, 3, 4);
        tpCustomItems.Name = "tpCustomItems";
        tpCustomItems.Size = new Size(423, 703);
        tpCustomItems.TabIndex = 3;
        tpCustomItems.Text = "Custom Items";
        tpCustomItems.UseVisualStyleBackColor = true;
        // 
        // txtDisplay
        // 
        txtDisplay.Location = new Point(11, 116);
        txtDisplay.Name = "txtDisplay";
        txtDisplay.Size = new Size(303, 27);
        txtDisplay.TabIndex = 1;
        // 
        // lblDisplay
        // 
        lblDisplay.AutoSize = true;
        lblDisplay.Location = new Point(9, 93);
        lblDisplay.Name = "lblDisplay";
        lblDisplay.Size = new Size(79, 20);
        lblDisplay.TabIndex = 7;
        lblDisplay.Text = "Display as:";
        // 
        // btnDeleteExecutable
        // 
        btnDeleteExecutable.Enabled = false;
        btnDeleteExecutable.Location = new Point(319, 652);
        btnDeleteExecutable.Margin = new Padding(3, 4, 3, 4);
        btnDeleteExecutable.Name = "btnDeleteExecutable";
        btnDeleteExecutable.Size = new Size(86, 31);
        btnDeleteExecutable.TabIndex = 6;
        btnDeleteExecutable.TabStop = false;
        btnDeleteExecutable.Text = "&Delete";
        btnDeleteExecutable.UseVisualStyleBackColor = true;
        btnDeleteExecutable.Click += BtnDeleteExecutable_Click;
        // 
        // clbCustom
        // 
        clbCustom.CheckOnClick = true;
        clbCustom.FormattingEnabled = true;
        clbCustom.Location = new Point(9, 200);
        clbCustom.Margin = new Padding(3, 4, 3, 4);
        clbCustom.Name = "clbCustom";
        clbCustom.Size = new Size(396, 444);
        clbCustom.Sorted = true;
        clbCustom.TabIndex = 5;
        // 
        // btnSaveExecutable
        // 
        btnSaveExecutable.Enabled = false;
        btnSaveExecutable.Location = new Point(319, 150);
        btnSaveExecutable.Margin = new Padding(3, 4, 3, 4);
        btnSaveExecutable.Name = "btnSaveExecutable";
        btnSaveExecutable.Size = new Size(86, 31);
        btnSaveExecutable.TabIndex = 4;
        btnSaveExecutable.TabStop = false;
        btnSaveExecutable.Text = "Sav&e";
        btnSaveExecutable.UseVisualStyleBackColor = true;
        btnSaveExecutable.Click += BtnSaveExecutable_Click;
        // 
        // btnTestExecutable
        // 
        btnTestExecutable.Enabled = false;
        btnTestExecutable.Location = new Point(227, 150);
        btnTestExecutable.Margin = new Padding(3, 4, 3, 4);
        btnTestExecutable.Name = "btnTestExecutable";
        btnTestExecutable.Size = new Size(86, 31);
        btnTestExecutable.TabIndex = 3;
        btnTestExecutable.TabStop = false;
        btnTestExecutable.Text = "&Test";
        btnTestExecutable.UseVisualStyleBackColor = true;
        btnTestExecutable.Click += BtnTestExecutable_Click;
        // 
        // btnSelectExecutable
        // 
        btnSelectExecutable.Location = new Point(319, 52);
        btnSelectExecutable.Margin = new Padding(3, 4, 3, 4);
        btnSelectExecutable.Name = "btnSelectExecutable";
        btnSelectExecutable.Size = new Size(86, 31);
        btnSelectExecutable.TabIndex = 2;
        btnSelectExecutable.TabStop = false;
        btnSelectExecutable.Text = "Se&lect";
        btnSelectExecutable.UseVisualStyleBackColor = true;
        btnSelectExecutable.Click += BtnSelectExecutable_Click;
        // 
        // txtExecutable
        // 
        txtExecutable.BackColor = SystemColors.Window;
        txtExecutable.ForeColor = SystemColors.WindowText;
        txtExecutable.Location = new Point(9, 51);
        txtExecutable.Margin = new Padding(3, 4, 3, 4);
        txtExecutable.Name = "txtExecutable";
        txtExecutable.ReadOnly = true;
        txtExecutable.Size = new Size(305, 27);
        txtExecutable.TabIndex = 0;
        txtExecutable.TabStop = false;
        // 
        // lblInstructions
        // 
        lblInstructions.AutoSize = true;
        lblInstructions.Location = new Point(9, 11);
        lblInstructions.Name = "lblInstructions";
        lblInstructions.Size = new Size(348, 20);
        lblInstructions.TabIndex = 6;
        lblInstructions.Text = "Select an executable/program to add to the menu. ";
        // 
        // btnClose
        // 
        btnClose.Location = new Point(353, 760);
        btnClose.Margin = new Padding(3, 4, 3, 4);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(86, 31);
        btnClose.TabIndex = 0;
        btnClose.TabStop = false;
        btnClose.Text = "&Close";
        btnClose.UseVisualStyleBackColor = true;
        // 
        // Options
        // 
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new Size(459, 804);
        Controls.Add(btnClose);
        Controls.Add(tcCustom);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Margin = new Padding(3, 4, 3, 4);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Options";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Options";
        tcCustom.ResumeLayout(false);
        tpStart.ResumeLayout(false);
        tpStart.PerformLayout();
        tpStandard.ResumeLayout(false);
        tpCustomItems.ResumeLayout(false);
        tpCustomItems.PerformLayout();
        ResumeLayout(false);
    }
}
