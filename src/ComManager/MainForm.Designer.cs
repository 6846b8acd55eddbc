namespace ComManager {
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.listBox = new System.Windows.Forms.ListBox();
			this.listBoxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.startContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.removeContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listBoxImageList = new System.Windows.Forms.ImageList(this.components);
			this.tabControl = new System.Windows.Forms.TabControl();
			this.statusPage = new System.Windows.Forms.TabPage();
			this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
			this.stopButton = new System.Windows.Forms.Button();
			this.startButton = new System.Windows.Forms.Button();
			this.statusGroupBox = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.ipAddressLabel = new System.Windows.Forms.LinkLabel();
			this.redirectorStatusLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.settingsPage = new System.Windows.Forms.TabPage();
			this.applyButton = new System.Windows.Forms.Button();
			this.operatingModeGroupBox = new System.Windows.Forms.GroupBox();
			this.connectMapComboBox = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.modeComboBox = new System.Windows.Forms.ComboBox();
			this.keepActiveComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.rfc2217CheckBox = new System.Windows.Forms.CheckBox();
			this.connectionSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.connectModeComboBox = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.reconDelayComboBox = new System.Windows.Forms.ComboBox();
			this.interfaceComboBox = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ipPortTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ipAddressTextBox = new System.Windows.Forms.TextBox();
			this.webPage = new System.Windows.Forms.TabPage();
			this.noPortsPage = new System.Windows.Forms.TabPage();
			this.createPortButton = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.logPage = new System.Windows.Forms.TabPage();
			this.logTextBox = new System.Windows.Forms.RichTextBox();
			this.iconImageList = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.leftBorderPanel = new System.Windows.Forms.Panel();
			this.leftContainerPanel = new System.Windows.Forms.Panel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.createToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hideApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.portsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.removeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redirectorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.systemTrayNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.sysTrayContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.shutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.titleStrip = new System.Windows.Forms.ToolStrip();
			this.comPortToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.rightBorderPanel = new System.Windows.Forms.Panel();
			this.rightContainerPanel = new System.Windows.Forms.Panel();
			this.testSerialPort = new System.IO.Ports.SerialPort(this.components);
			this.statusTimer = new System.Windows.Forms.Timer(this.components);
			this.webBrowser = new ZoomBrowser.MyBrowser();
			this.listBoxContextMenuStrip.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.statusPage.SuspendLayout();
			this.statusGroupBox.SuspendLayout();
			this.settingsPage.SuspendLayout();
			this.operatingModeGroupBox.SuspendLayout();
			this.connectionSettingsGroupBox.SuspendLayout();
			this.webPage.SuspendLayout();
			this.noPortsPage.SuspendLayout();
			this.logPage.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.leftBorderPanel.SuspendLayout();
			this.leftContainerPanel.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.sysTrayContextMenuStrip.SuspendLayout();
			this.titleStrip.SuspendLayout();
			this.rightBorderPanel.SuspendLayout();
			this.rightContainerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBox
			// 
			this.listBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.listBox.BackColor = System.Drawing.SystemColors.Window;
			this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox.ContextMenuStrip = this.listBoxContextMenuStrip;
			this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.listBox.Location = new System.Drawing.Point(0, 25);
			this.listBox.Margin = new System.Windows.Forms.Padding(0);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(131, 382);
			this.listBox.TabIndex = 1;
			this.listBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
			this.listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
			this.listBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox_MeasureItem);
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
			this.listBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDown);
			// 
			// listBoxContextMenuStrip
			// 
			this.listBoxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.startContextMenuItem,
				this.stopContextMenuItem,
				this.toolStripSeparator5,
				this.removeContextMenuItem});
			this.listBoxContextMenuStrip.Name = "contextMenuStrip1";
			this.listBoxContextMenuStrip.Size = new System.Drawing.Size(125, 76);
			// 
			// startContextMenuItem
			// 
			this.startContextMenuItem.Image = global::ComManager.Properties.Resources.servicerunning;
			this.startContextMenuItem.Name = "startContextMenuItem";
			this.startContextMenuItem.Size = new System.Drawing.Size(124, 22);
			this.startContextMenuItem.Text = "&Start";
			this.startContextMenuItem.Click += new System.EventHandler(this.startButton_Click);
			// 
			// stopContextMenuItem
			// 
			this.stopContextMenuItem.Image = global::ComManager.Properties.Resources.servicestopped;
			this.stopContextMenuItem.Name = "stopContextMenuItem";
			this.stopContextMenuItem.Size = new System.Drawing.Size(124, 22);
			this.stopContextMenuItem.Text = "S&top";
			this.stopContextMenuItem.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(121, 6);
			// 
			// removeContextMenuItem
			// 
			this.removeContextMenuItem.Image = global::ComManager.Properties.Resources.portdelete16;
			this.removeContextMenuItem.Name = "removeContextMenuItem";
			this.removeContextMenuItem.Size = new System.Drawing.Size(124, 22);
			this.removeContextMenuItem.Text = "&Remove";
			this.removeContextMenuItem.Click += new System.EventHandler(this.removeContextMenuItem_Click);
			// 
			// listBoxImageList
			// 
			this.listBoxImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("listBoxImageList.ImageStream");
			this.listBoxImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.listBoxImageList.Images.SetKeyName(0, "porticon-red.png");
			this.listBoxImageList.Images.SetKeyName(1, "porticon-yellow.png");
			this.listBoxImageList.Images.SetKeyName(2, "porticon-green.png");
			// 
			// tabControl
			// 
			this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl.Controls.Add(this.statusPage);
			this.tabControl.Controls.Add(this.settingsPage);
			this.tabControl.Controls.Add(this.webPage);
			this.tabControl.Controls.Add(this.noPortsPage);
			this.tabControl.Controls.Add(this.logPage);
			this.tabControl.ImageList = this.iconImageList;
			this.tabControl.Location = new System.Drawing.Point(-1, 28);
			this.tabControl.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new System.Drawing.Size(468, 385);
			this.tabControl.TabIndex = 2;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// statusPage
			// 
			this.statusPage.Controls.Add(this.autoStartCheckBox);
			this.statusPage.Controls.Add(this.stopButton);
			this.statusPage.Controls.Add(this.startButton);
			this.statusPage.Controls.Add(this.statusGroupBox);
			this.statusPage.Location = new System.Drawing.Point(4, 23);
			this.statusPage.Name = "statusPage";
			this.statusPage.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.statusPage.Size = new System.Drawing.Size(460, 358);
			this.statusPage.TabIndex = 2;
			this.statusPage.Text = "Status";
			this.statusPage.ToolTipText = "Status information about the selected COM port redirector";
			this.statusPage.UseVisualStyleBackColor = true;
			// 
			// autoStartCheckBox
			// 
			this.autoStartCheckBox.AutoSize = true;
			this.autoStartCheckBox.Location = new System.Drawing.Point(290, 329);
			this.autoStartCheckBox.Name = "autoStartCheckBox";
			this.autoStartCheckBox.Size = new System.Drawing.Size(163, 17);
			this.autoStartCheckBox.TabIndex = 16;
			this.autoStartCheckBox.Text = "Automatically start Redirector";
			this.autoStartCheckBox.UseVisualStyleBackColor = true;
			this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.autoStartCheckBox_CheckedChanged);
			// 
			// stopButton
			// 
			this.stopButton.Location = new System.Drawing.Point(108, 325);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(96, 23);
			this.stopButton.TabIndex = 15;
			this.stopButton.Text = "S&top Redirector";
			this.stopButton.UseVisualStyleBackColor = true;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(6, 325);
			this.startButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 9);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(96, 23);
			this.startButton.TabIndex = 2;
			this.startButton.Text = "&Start Redirector";
			this.startButton.UseVisualStyleBackColor = true;
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// statusGroupBox
			// 
			this.statusGroupBox.Controls.Add(this.label6);
			this.statusGroupBox.Controls.Add(this.ipAddressLabel);
			this.statusGroupBox.Controls.Add(this.redirectorStatusLabel);
			this.statusGroupBox.Controls.Add(this.label4);
			this.statusGroupBox.Location = new System.Drawing.Point(6, 6);
			this.statusGroupBox.Margin = new System.Windows.Forms.Padding(6);
			this.statusGroupBox.Name = "statusGroupBox";
			this.statusGroupBox.Size = new System.Drawing.Size(447, 307);
			this.statusGroupBox.TabIndex = 1;
			this.statusGroupBox.TabStop = false;
			this.statusGroupBox.Text = "Status";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 61);
			this.label6.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "IP Address:";
			// 
			// ipAddressLabel
			// 
			this.ipAddressLabel.AutoSize = true;
			this.ipAddressLabel.Location = new System.Drawing.Point(129, 61);
			this.ipAddressLabel.Name = "ipAddressLabel";
			this.ipAddressLabel.Size = new System.Drawing.Size(52, 13);
			this.ipAddressLabel.TabIndex = 1;
			this.ipAddressLabel.TabStop = true;
			this.ipAddressLabel.Text = "127.0.0.1";
			this.ipAddressLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ipAddressLabel_LinkClicked);
			// 
			// redirectorStatusLabel
			// 
			this.redirectorStatusLabel.AutoSize = true;
			this.redirectorStatusLabel.Location = new System.Drawing.Point(129, 34);
			this.redirectorStatusLabel.Name = "redirectorStatusLabel";
			this.redirectorStatusLabel.Size = new System.Drawing.Size(51, 13);
			this.redirectorStatusLabel.TabIndex = 1;
			this.redirectorStatusLabel.Text = "unknown";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 34);
			this.label4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(87, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Redirector State:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// settingsPage
			// 
			this.settingsPage.BackColor = System.Drawing.Color.Transparent;
			this.settingsPage.Controls.Add(this.applyButton);
			this.settingsPage.Controls.Add(this.operatingModeGroupBox);
			this.settingsPage.Controls.Add(this.connectionSettingsGroupBox);
			this.settingsPage.ImageIndex = 0;
			this.settingsPage.Location = new System.Drawing.Point(4, 23);
			this.settingsPage.Name = "settingsPage";
			this.settingsPage.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.settingsPage.Size = new System.Drawing.Size(460, 358);
			this.settingsPage.TabIndex = 0;
			this.settingsPage.Text = "Settings";
			this.settingsPage.ToolTipText = "Change configuration parameters of the selected COM port redirector";
			this.settingsPage.UseVisualStyleBackColor = true;
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point(6, 325);
			this.applyButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 9);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(75, 23);
			this.applyButton.TabIndex = 3;
			this.applyButton.Text = "&Apply";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// operatingModeGroupBox
			// 
			this.operatingModeGroupBox.Controls.Add(this.connectMapComboBox);
			this.operatingModeGroupBox.Controls.Add(this.label10);
			this.operatingModeGroupBox.Controls.Add(this.label7);
			this.operatingModeGroupBox.Controls.Add(this.modeComboBox);
			this.operatingModeGroupBox.Controls.Add(this.keepActiveComboBox);
			this.operatingModeGroupBox.Controls.Add(this.label3);
			this.operatingModeGroupBox.Controls.Add(this.rfc2217CheckBox);
			this.operatingModeGroupBox.Location = new System.Drawing.Point(6, 184);
			this.operatingModeGroupBox.Margin = new System.Windows.Forms.Padding(6);
			this.operatingModeGroupBox.Name = "operatingModeGroupBox";
			this.operatingModeGroupBox.Size = new System.Drawing.Size(447, 129);
			this.operatingModeGroupBox.TabIndex = 2;
			this.operatingModeGroupBox.TabStop = false;
			this.operatingModeGroupBox.Text = "Operating Mode";
			// 
			// connectMapComboBox
			// 
			this.connectMapComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.connectMapComboBox.FormattingEnabled = true;
			this.connectMapComboBox.Location = new System.Drawing.Point(129, 83);
			this.connectMapComboBox.Name = "connectMapComboBox";
			this.connectMapComboBox.Size = new System.Drawing.Size(121, 21);
			this.connectMapComboBox.TabIndex = 4;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(9, 86);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(116, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "Map Connect Status to";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 59);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(101, 13);
			this.label7.TabIndex = 8;
			this.label7.Text = "Keep Active Period:";
			// 
			// modeComboBox
			// 
			this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modeComboBox.FormattingEnabled = true;
			this.modeComboBox.Location = new System.Drawing.Point(129, 29);
			this.modeComboBox.Name = "modeComboBox";
			this.modeComboBox.Size = new System.Drawing.Size(121, 21);
			this.modeComboBox.TabIndex = 1;
			this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.modeComboBox_SelectedIndexChanged);
			// 
			// keepActiveComboBox
			// 
			this.keepActiveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.keepActiveComboBox.FormattingEnabled = true;
			this.keepActiveComboBox.Location = new System.Drawing.Point(129, 56);
			this.keepActiveComboBox.Name = "keepActiveComboBox";
			this.keepActiveComboBox.Size = new System.Drawing.Size(121, 21);
			this.keepActiveComboBox.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Mode:";
			// 
			// rfc2217CheckBox
			// 
			this.rfc2217CheckBox.AutoSize = true;
			this.rfc2217CheckBox.Location = new System.Drawing.Point(275, 31);
			this.rfc2217CheckBox.Name = "rfc2217CheckBox";
			this.rfc2217CheckBox.Size = new System.Drawing.Size(110, 17);
			this.rfc2217CheckBox.TabIndex = 2;
			this.rfc2217CheckBox.Text = "Enable RFC 2217";
			this.rfc2217CheckBox.UseVisualStyleBackColor = true;
			// 
			// connectionSettingsGroupBox
			// 
			this.connectionSettingsGroupBox.Controls.Add(this.label9);
			this.connectionSettingsGroupBox.Controls.Add(this.connectModeComboBox);
			this.connectionSettingsGroupBox.Controls.Add(this.label8);
			this.connectionSettingsGroupBox.Controls.Add(this.reconDelayComboBox);
			this.connectionSettingsGroupBox.Controls.Add(this.interfaceComboBox);
			this.connectionSettingsGroupBox.Controls.Add(this.label5);
			this.connectionSettingsGroupBox.Controls.Add(this.ipPortTextBox);
			this.connectionSettingsGroupBox.Controls.Add(this.label2);
			this.connectionSettingsGroupBox.Controls.Add(this.label1);
			this.connectionSettingsGroupBox.Controls.Add(this.ipAddressTextBox);
			this.connectionSettingsGroupBox.Location = new System.Drawing.Point(6, 6);
			this.connectionSettingsGroupBox.Margin = new System.Windows.Forms.Padding(6);
			this.connectionSettingsGroupBox.Name = "connectionSettingsGroupBox";
			this.connectionSettingsGroupBox.Size = new System.Drawing.Size(447, 172);
			this.connectionSettingsGroupBox.TabIndex = 1;
			this.connectionSettingsGroupBox.TabStop = false;
			this.connectionSettingsGroupBox.Text = "Connection Settings";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(9, 113);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(62, 13);
			this.label9.TabIndex = 9;
			this.label9.Text = "Connect on";
			// 
			// connectModeComboBox
			// 
			this.connectModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.connectModeComboBox.FormattingEnabled = true;
			this.connectModeComboBox.Location = new System.Drawing.Point(129, 110);
			this.connectModeComboBox.Name = "connectModeComboBox";
			this.connectModeComboBox.Size = new System.Drawing.Size(121, 21);
			this.connectModeComboBox.TabIndex = 4;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(9, 140);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(107, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "Reconnection Delay:";
			// 
			// reconDelayComboBox
			// 
			this.reconDelayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.reconDelayComboBox.FormattingEnabled = true;
			this.reconDelayComboBox.Location = new System.Drawing.Point(129, 137);
			this.reconDelayComboBox.Name = "reconDelayComboBox";
			this.reconDelayComboBox.Size = new System.Drawing.Size(121, 21);
			this.reconDelayComboBox.TabIndex = 5;
			// 
			// interfaceComboBox
			// 
			this.interfaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.interfaceComboBox.Location = new System.Drawing.Point(129, 31);
			this.interfaceComboBox.Name = "interfaceComboBox";
			this.interfaceComboBox.Size = new System.Drawing.Size(254, 21);
			this.interfaceComboBox.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Ethernet Interface:";
			// 
			// ipPortTextBox
			// 
			this.ipPortTextBox.Location = new System.Drawing.Point(129, 84);
			this.ipPortTextBox.Name = "ipPortTextBox";
			this.ipPortTextBox.Size = new System.Drawing.Size(47, 20);
			this.ipPortTextBox.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Port:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 61);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "IP Address:";
			// 
			// ipAddressTextBox
			// 
			this.ipAddressTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.ipAddressTextBox.Location = new System.Drawing.Point(129, 58);
			this.ipAddressTextBox.Name = "ipAddressTextBox";
			this.ipAddressTextBox.Size = new System.Drawing.Size(131, 20);
			this.ipAddressTextBox.TabIndex = 2;
			// 
			// webPage
			// 
			this.webPage.Controls.Add(this.webBrowser);
			this.webPage.ImageIndex = 1;
			this.webPage.Location = new System.Drawing.Point(4, 23);
			this.webPage.Name = "webPage";
			this.webPage.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.webPage.Size = new System.Drawing.Size(460, 358);
			this.webPage.TabIndex = 1;
			this.webPage.Text = "Device Webpage";
			this.webPage.ToolTipText = "Display a web page of the remote device server for information and configuration purposes";
			this.webPage.UseVisualStyleBackColor = true;
			// 
			// noPortsPage
			// 
			this.noPortsPage.Controls.Add(this.createPortButton);
			this.noPortsPage.Controls.Add(this.label11);
			this.noPortsPage.Location = new System.Drawing.Point(4, 23);
			this.noPortsPage.Name = "noPortsPage";
			this.noPortsPage.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.noPortsPage.Size = new System.Drawing.Size(460, 358);
			this.noPortsPage.TabIndex = 3;
			this.noPortsPage.Text = "Status";
			this.noPortsPage.UseVisualStyleBackColor = true;
			// 
			// createPortButton
			// 
			this.createPortButton.Image = global::ComManager.Properties.Resources.portadd16;
			this.createPortButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.createPortButton.Location = new System.Drawing.Point(12, 45);
			this.createPortButton.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.createPortButton.Name = "createPortButton";
			this.createPortButton.Size = new System.Drawing.Size(147, 23);
			this.createPortButton.TabIndex = 1;
			this.createPortButton.Text = "&Create Virtual COM Port";
			this.createPortButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.createPortButton.UseVisualStyleBackColor = true;
			this.createPortButton.Click += new System.EventHandler(this.createButton_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 26);
			this.label11.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(205, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "No Virtual COM Port has been configured!\r\n";
			// 
			// logPage
			// 
			this.logPage.BackColor = System.Drawing.SystemColors.Control;
			this.logPage.Controls.Add(this.logTextBox);
			this.logPage.Location = new System.Drawing.Point(4, 23);
			this.logPage.Name = "logPage";
			this.logPage.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.logPage.Size = new System.Drawing.Size(460, 358);
			this.logPage.TabIndex = 4;
			this.logPage.Text = "Log";
			// 
			// logTextBox
			// 
			this.logTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.logTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.logTextBox.Location = new System.Drawing.Point(6, 6);
			this.logTextBox.Margin = new System.Windows.Forms.Padding(6);
			this.logTextBox.Name = "logTextBox";
			this.logTextBox.ReadOnly = true;
			this.logTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.logTextBox.Size = new System.Drawing.Size(447, 345);
			this.logTextBox.TabIndex = 0;
			this.logTextBox.Text = "";
			this.logTextBox.WordWrap = false;
			// 
			// iconImageList
			// 
			this.iconImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("iconImageList.ImageStream");
			this.iconImageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.iconImageList.Images.SetKeyName(0, "PropertiesHS.png");
			this.iconImageList.Images.SetKeyName(1, "dravitra-go.png");
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 444);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(611, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 6;
			this.statusStrip.Text = "statusStrip";
			// 
			// statusLabel
			// 
			this.statusLabel.BackColor = System.Drawing.SystemColors.Control;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// removeMenuItem
			// 
			this.removeMenuItem.Image = global::ComManager.Properties.Resources.portdelete16;
			this.removeMenuItem.Name = "removeMenuItem";
			this.removeMenuItem.Size = new System.Drawing.Size(142, 22);
			this.removeMenuItem.Text = "&Remove";
			// 
			// leftBorderPanel
			// 
			this.leftBorderPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left;
			this.leftBorderPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.leftBorderPanel.Controls.Add(this.leftContainerPanel);
			this.leftBorderPanel.Location = new System.Drawing.Point(4, 28);
			this.leftBorderPanel.Margin = new System.Windows.Forms.Padding(4);
			this.leftBorderPanel.Name = "leftBorderPanel";
			this.leftBorderPanel.Padding = new System.Windows.Forms.Padding(1);
			this.leftBorderPanel.Size = new System.Drawing.Size(133, 412);
			this.leftBorderPanel.TabIndex = 12;
			// 
			// leftContainerPanel
			// 
			this.leftContainerPanel.BackColor = System.Drawing.SystemColors.Control;
			this.leftContainerPanel.Controls.Add(this.listBox);
			this.leftContainerPanel.Controls.Add(this.toolStrip);
			this.leftContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftContainerPanel.Location = new System.Drawing.Point(1, 1);
			this.leftContainerPanel.Name = "leftContainerPanel";
			this.leftContainerPanel.Size = new System.Drawing.Size(131, 410);
			this.leftContainerPanel.TabIndex = 0;
			// 
			// toolStrip
			// 
			this.toolStrip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
				| System.Windows.Forms.AnchorStyles.Right;
			this.toolStrip.AutoSize = false;
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.createToolStripButton,
				this.deleteToolStripButton});
			this.toolStrip.Location = new System.Drawing.Point(-2, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(6, 0, 1, 0);
			this.toolStrip.Size = new System.Drawing.Size(135, 25);
			this.toolStrip.TabIndex = 2;
			this.toolStrip.Text = "toolStrip";
			// 
			// createToolStripButton
			// 
			this.createToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.createToolStripButton.Image = global::ComManager.Properties.Resources.portadd16;
			this.createToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.createToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.createToolStripButton.Name = "createToolStripButton";
			this.createToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.createToolStripButton.Text = "Create virtual COM port";
			this.createToolStripButton.Click += new System.EventHandler(this.createButton_Click);
			// 
			// deleteToolStripButton
			// 
			this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteToolStripButton.Image = global::ComManager.Properties.Resources.portdelete16;
			this.deleteToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteToolStripButton.Name = "deleteToolStripButton";
			this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.deleteToolStripButton.Text = "Delete virtual COM port";
			this.deleteToolStripButton.Click += new System.EventHandler(this.removeContextMenuItem_Click);
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileMenuItem,
				this.portsMenuItem,
				this.redirectorMenuItem,
				this.helpMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(611, 24);
			this.menuStrip.TabIndex = 14;
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.hideApplicationToolStripMenuItem,
				this.exitMenuItem});
			this.fileMenuItem.Name = "fileMenuItem";
			this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileMenuItem.Text = "&File";
			// 
			// hideApplicationToolStripMenuItem
			// 
			this.hideApplicationToolStripMenuItem.Name = "hideApplicationToolStripMenuItem";
			this.hideApplicationToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.hideApplicationToolStripMenuItem.Text = "&Hide Application";
			this.hideApplicationToolStripMenuItem.Click += new System.EventHandler(this.hideApplicationMenuItem_Click);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Image = global::ComManager.Properties.Resources.exit;
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt
				| System.Windows.Forms.Keys.X;
			this.exitMenuItem.Size = new System.Drawing.Size(192, 22);
			this.exitMenuItem.Text = "&Shutdown";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// portsMenuItem
			// 
			this.portsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newMenuItem,
				this.toolStripSeparator2,
				this.refreshMenuItem,
				this.toolStripSeparator1,
				this.removeMenuItem,
				this.removeAllMenuItem});
			this.portsMenuItem.Name = "portsMenuItem";
			this.portsMenuItem.Size = new System.Drawing.Size(44, 20);
			this.portsMenuItem.Text = "&Ports";
			// 
			// newMenuItem
			// 
			this.newMenuItem.Image = global::ComManager.Properties.Resources.portadd16;
			this.newMenuItem.Name = "newMenuItem";
			this.newMenuItem.Size = new System.Drawing.Size(142, 22);
			this.newMenuItem.Text = "&New...";
			this.newMenuItem.Click += new System.EventHandler(this.createButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
			// 
			// refreshMenuItem
			// 
			this.refreshMenuItem.Image = global::ComManager.Properties.Resources.reload;
			this.refreshMenuItem.Name = "refreshMenuItem";
			this.refreshMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.refreshMenuItem.Size = new System.Drawing.Size(142, 22);
			this.refreshMenuItem.Text = "Re&fresh";
			this.refreshMenuItem.Click += new System.EventHandler(this.refreshMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
			// 
			// removeAllMenuItem
			// 
			this.removeAllMenuItem.Name = "removeAllMenuItem";
			this.removeAllMenuItem.Size = new System.Drawing.Size(142, 22);
			this.removeAllMenuItem.Text = "Remove &All";
			this.removeAllMenuItem.Click += new System.EventHandler(this.removeAllMenuItem_Click);
			// 
			// redirectorMenuItem
			// 
			this.redirectorMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.startMenuItem,
				this.stopMenuItem});
			this.redirectorMenuItem.Name = "redirectorMenuItem";
			this.redirectorMenuItem.Size = new System.Drawing.Size(69, 20);
			this.redirectorMenuItem.Text = "&Redirector";
			// 
			// startMenuItem
			// 
			this.startMenuItem.Image = global::ComManager.Properties.Resources.servicerunning;
			this.startMenuItem.Name = "startMenuItem";
			this.startMenuItem.Size = new System.Drawing.Size(109, 22);
			this.startMenuItem.Text = "&Start";
			// 
			// stopMenuItem
			// 
			this.stopMenuItem.Image = global::ComManager.Properties.Resources.servicestopped;
			this.stopMenuItem.Name = "stopMenuItem";
			this.stopMenuItem.Size = new System.Drawing.Size(109, 22);
			this.stopMenuItem.Text = "S&top";
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.helpToolStripMenuItem,
				this.aboutMenuItem});
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpMenuItem.Text = "&Help";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Image = global::ComManager.Properties.Resources.Help;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Image = global::ComManager.Properties.Resources.about;
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aboutMenuItem.Text = "&About";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// systemTrayNotifyIcon
			// 
			this.systemTrayNotifyIcon.ContextMenuStrip = this.sysTrayContextMenuStrip;
			this.systemTrayNotifyIcon.Icon = global::ComManager.Properties.Resources.xnuticon;
			this.systemTrayNotifyIcon.Text = "systemTrayNotifyIcon";
			this.systemTrayNotifyIcon.Visible = true;
			this.systemTrayNotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.systemTrayNotifyIcon_MouseDoubleClick);
			// 
			// sysTrayContextMenuStrip
			// 
			this.sysTrayContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openToolStripMenuItem,
				this.toolStripSeparator4,
				this.startToolStripMenuItem,
				this.stopToolStripMenuItem,
				this.toolStripSeparator3,
				this.shutdownToolStripMenuItem});
			this.sysTrayContextMenuStrip.Name = "systemTrayContextMenuStrip";
			this.sysTrayContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.sysTrayContextMenuStrip.Size = new System.Drawing.Size(116, 104);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShowShortcutKeys = false;
			this.openToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.openToolStripMenuItem.Text = "Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(112, 6);
			// 
			// startToolStripMenuItem
			// 
			this.startToolStripMenuItem.Image = global::ComManager.Properties.Resources.servicerunning;
			this.startToolStripMenuItem.Name = "startToolStripMenuItem";
			this.startToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.startToolStripMenuItem.Text = "Start";
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Image = global::ComManager.Properties.Resources.servicestopped;
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.stopToolStripMenuItem.Text = "Stop";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(112, 6);
			// 
			// shutdownToolStripMenuItem
			// 
			this.shutdownToolStripMenuItem.Image = global::ComManager.Properties.Resources.exit;
			this.shutdownToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.shutdownToolStripMenuItem.Name = "shutdownToolStripMenuItem";
			this.shutdownToolStripMenuItem.ShowShortcutKeys = false;
			this.shutdownToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
			this.shutdownToolStripMenuItem.Text = "Shutdown";
			this.shutdownToolStripMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// titleStrip
			// 
			this.titleStrip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
				| System.Windows.Forms.AnchorStyles.Right;
			this.titleStrip.AutoSize = false;
			this.titleStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.titleStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.titleStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.comPortToolStripLabel});
			this.titleStrip.Location = new System.Drawing.Point(-2, 0);
			this.titleStrip.Name = "titleStrip";
			this.titleStrip.Padding = new System.Windows.Forms.Padding(6, 0, 1, 0);
			this.titleStrip.Size = new System.Drawing.Size(468, 25);
			this.titleStrip.TabIndex = 15;
			this.titleStrip.Text = "titleStrip";
			// 
			// comPortToolStripLabel
			// 
			this.comPortToolStripLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.comPortToolStripLabel.ForeColor = System.Drawing.Color.FromArgb(21, 66, 129);
			this.comPortToolStripLabel.Name = "comPortToolStripLabel";
			this.comPortToolStripLabel.Size = new System.Drawing.Size(52, 22);
			this.comPortToolStripLabel.Text = "COM?";
			this.comPortToolStripLabel.ToolTipText = "Name of the currently selected virtual COM port";
			// 
			// rightBorderPanel
			// 
			this.rightBorderPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.rightBorderPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.rightBorderPanel.Controls.Add(this.rightContainerPanel);
			this.rightBorderPanel.Location = new System.Drawing.Point(141, 28);
			this.rightBorderPanel.Margin = new System.Windows.Forms.Padding(4);
			this.rightBorderPanel.Name = "rightBorderPanel";
			this.rightBorderPanel.Padding = new System.Windows.Forms.Padding(1);
			this.rightBorderPanel.Size = new System.Drawing.Size(466, 412);
			this.rightBorderPanel.TabIndex = 16;
			// 
			// rightContainerPanel
			// 
			this.rightContainerPanel.BackColor = System.Drawing.SystemColors.Control;
			this.rightContainerPanel.Controls.Add(this.titleStrip);
			this.rightContainerPanel.Controls.Add(this.tabControl);
			this.rightContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightContainerPanel.Location = new System.Drawing.Point(1, 1);
			this.rightContainerPanel.Name = "rightContainerPanel";
			this.rightContainerPanel.Size = new System.Drawing.Size(464, 410);
			this.rightContainerPanel.TabIndex = 0;
			// 
			// statusTimer
			// 
			this.statusTimer.Interval = 5000;
			this.statusTimer.Tick += new System.EventHandler(this.statusTimer_Tick);
			// 
			// webBrowser
			// 
			this.webBrowser.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(462, 358);
			this.webBrowser.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(611, 466);
			this.Controls.Add(this.rightBorderPanel);
			this.Controls.Add(this.leftBorderPanel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = global::ComManager.Properties.Resources.xnuticon;
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "MainForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.listBoxContextMenuStrip.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.statusPage.ResumeLayout(false);
			this.statusPage.PerformLayout();
			this.statusGroupBox.ResumeLayout(false);
			this.statusGroupBox.PerformLayout();
			this.settingsPage.ResumeLayout(false);
			this.operatingModeGroupBox.ResumeLayout(false);
			this.operatingModeGroupBox.PerformLayout();
			this.connectionSettingsGroupBox.ResumeLayout(false);
			this.connectionSettingsGroupBox.PerformLayout();
			this.webPage.ResumeLayout(false);
			this.noPortsPage.ResumeLayout(false);
			this.noPortsPage.PerformLayout();
			this.logPage.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.leftBorderPanel.ResumeLayout(false);
			this.leftContainerPanel.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.sysTrayContextMenuStrip.ResumeLayout(false);
			this.titleStrip.ResumeLayout(false);
			this.titleStrip.PerformLayout();
			this.rightBorderPanel.ResumeLayout(false);
			this.rightContainerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage settingsPage;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ImageList listBoxImageList;
		private System.Windows.Forms.ContextMenuStrip listBoxContextMenuStrip;
		private System.Windows.Forms.TextBox ipAddressTextBox;
		private System.Windows.Forms.Panel leftBorderPanel;
		private System.Windows.Forms.TabPage webPage;
		private System.Windows.Forms.ImageList iconImageList;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
		private System.Windows.Forms.ToolStripButton createToolStripButton;
		private System.Windows.Forms.ToolStripButton deleteToolStripButton;
		private System.Windows.Forms.GroupBox connectionSettingsGroupBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ipPortTextBox;
		private ZoomBrowser.MyBrowser webBrowser;
		private System.Windows.Forms.ToolStripMenuItem portsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem removeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem hideApplicationToolStripMenuItem;
		private System.Windows.Forms.NotifyIcon systemTrayNotifyIcon;
		private System.Windows.Forms.ContextMenuStrip sysTrayContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem shutdownToolStripMenuItem;
		private System.Windows.Forms.TabPage statusPage;
		private System.Windows.Forms.GroupBox operatingModeGroupBox;
		private System.Windows.Forms.ComboBox modeComboBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button stopButton;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.GroupBox statusGroupBox;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.LinkLabel ipAddressLabel;
		private System.Windows.Forms.Label redirectorStatusLabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox keepActiveComboBox;
		private System.Windows.Forms.CheckBox rfc2217CheckBox;
		private System.Windows.Forms.ComboBox interfaceComboBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox reconDelayComboBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox connectModeComboBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox connectMapComboBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabPage noPortsPage;
		private System.Windows.Forms.Button createPortButton;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ToolStripMenuItem removeContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopContextMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStrip titleStrip;
		private System.Windows.Forms.ToolStripLabel comPortToolStripLabel;
		private System.Windows.Forms.Panel leftContainerPanel;
		private System.Windows.Forms.Panel rightBorderPanel;
		private System.Windows.Forms.Panel rightContainerPanel;
		private System.Windows.Forms.ToolStripMenuItem redirectorMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.IO.Ports.SerialPort testSerialPort;
		private System.Windows.Forms.CheckBox autoStartCheckBox;
		private System.Windows.Forms.Timer statusTimer;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.TabPage logPage;
		private System.Windows.Forms.RichTextBox logTextBox;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
	}
}
