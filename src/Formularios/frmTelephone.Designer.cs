namespace SoftPhone.Formularios
{
    partial class frmTelephone
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsTelephone = new System.Windows.Forms.ToolStripMenuItem();
            this.cerrarSesionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoAnswerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.españolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portuguesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioCodecsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enabledToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devicesManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secureRTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.callDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutBradefenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUserNameSIP = new System.Windows.Forms.Label();
            this.picQoS = new System.Windows.Forms.PictureBox();
            this.pbVoiceMessage = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBack = new System.Windows.Forms.Panel();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtPanel = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.picStar1 = new System.Windows.Forms.PictureBox();
            this.picStar2 = new System.Windows.Forms.PictureBox();
            this.picStar3 = new System.Windows.Forms.PictureBox();
            this.picStar4 = new System.Windows.Forms.PictureBox();
            this.picStar5 = new System.Windows.Forms.PictureBox();
            this.cmdLinea1 = new System.Windows.Forms.Button();
            this.cmdLinea2 = new System.Windows.Forms.Button();
            this.cmdLinea3 = new System.Windows.Forms.Button();
            this.cmdLinea4 = new System.Windows.Forms.Button();
            this.cmdLedLine1 = new System.Windows.Forms.PictureBox();
            this.cmdLedLine2 = new System.Windows.Forms.PictureBox();
            this.cmdLedLine3 = new System.Windows.Forms.PictureBox();
            this.cmdLedLine4 = new System.Windows.Forms.PictureBox();
            this.panelDivisorio = new System.Windows.Forms.Panel();
            this.cmdBotón1 = new System.Windows.Forms.Button();
            this.cmdBotón2 = new System.Windows.Forms.Button();
            this.cmdBotón3 = new System.Windows.Forms.Button();
            this.cmdBotón4 = new System.Windows.Forms.Button();
            this.cmdBotón5 = new System.Windows.Forms.Button();
            this.cmdBotón6 = new System.Windows.Forms.Button();
            this.cmdBotón7 = new System.Windows.Forms.Button();
            this.cmdBotón8 = new System.Windows.Forms.Button();
            this.cmdBotón9 = new System.Windows.Forms.Button();
            this.cmdBotónAsterísco = new System.Windows.Forms.Button();
            this.cmdBotón0 = new System.Windows.Forms.Button();
            this.cmdBotónNumeral = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdIgnoreCall = new System.Windows.Forms.Button();
            this.cmdDontDisturb = new System.Windows.Forms.Button();
            this.cmdVideoCall = new System.Windows.Forms.Button();
            this.cmdPauseCall = new System.Windows.Forms.Button();
            this.cmdResumeCall = new System.Windows.Forms.Button();
            this.cmdRedirectCall = new System.Windows.Forms.Button();
            this.cmdCancTransfer = new System.Windows.Forms.Button();
            this.cmdConference = new System.Windows.Forms.Button();
            this.cmdMicDisabled = new System.Windows.Forms.Button();
            this.cmdMicEnabled = new System.Windows.Forms.Button();
            this.cmdSendSuggestions = new System.Windows.Forms.Button();
            this.panelDivisorio2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBarVolume = new System.Windows.Forms.TrackBar();
            this.timerCallDuration = new System.Windows.Forms.Timer(this.components);
            this.timerCleaning = new System.Windows.Forms.Timer(this.components);
            this.timerCleanPanel = new System.Windows.Forms.Timer(this.components);
            this.timerNetworkReachable = new System.Windows.Forms.Timer(this.components);
            this.timerCallQuality = new System.Windows.Forms.Timer(this.components);
            this.timerReconnectIfDisconnect = new System.Windows.Forms.Timer(this.components);
            this.timerIsResgistrered = new System.Windows.Forms.Timer(this.components);
            this.timerSignOff = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.minimizarDenwa = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1.SuspendLayout();
            this.panelBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQoS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVoiceMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.Font = new System.Drawing.Font("Roboto Light", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTelephone,
            this.settingsToolStripMenuItem,
            this.registToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(300, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsTelephone
            // 
            this.tsTelephone.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cerrarSesionToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.tsTelephone.Name = "tsTelephone";
            this.tsTelephone.Text = "File";
            this.tsTelephone.Click += new System.EventHandler(this.tsTelephone_Click);
            this.tsTelephone.MouseLeave += new System.EventHandler(this.tsTelephone_MouseLeave);
            // 
            // cerrarSesionToolStripMenuItem
            // 
            this.cerrarSesionToolStripMenuItem.Name = "cerrarSesionToolStripMenuItem";
            this.cerrarSesionToolStripMenuItem.Text = "Sign out";
            this.cerrarSesionToolStripMenuItem.Click += new System.EventHandler(this.cerrarSesionToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoAnswerToolStripMenuItem1,
            this.changeLanguageToolStripMenuItem,
            this.audioCodecsToolStripMenuItem,
            this.enableVToolStripMenuItem,
            this.devicesManagerToolStripMenuItem,
            this.encryptToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // autoAnswerToolStripMenuItem1
            // 
            this.autoAnswerToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledToolStripMenuItem,
            this.disabledToolStripMenuItem1});
            this.autoAnswerToolStripMenuItem1.Name = "autoAnswerToolStripMenuItem1";
            this.autoAnswerToolStripMenuItem1.Text = "Auto Answer Call";
            // 
            // enabledToolStripMenuItem
            // 
            this.enabledToolStripMenuItem.Name = "enabledToolStripMenuItem";
            this.enabledToolStripMenuItem.Text = "Enabled";
            this.enabledToolStripMenuItem.Click += new System.EventHandler(this.enabledToolStripMenuItem_Click);
            // 
            // disabledToolStripMenuItem1
            // 
            this.disabledToolStripMenuItem1.Checked = true;
            this.disabledToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.disabledToolStripMenuItem1.Name = "disabledToolStripMenuItem1";
            this.disabledToolStripMenuItem1.Text = "Disabled";
            this.disabledToolStripMenuItem1.Click += new System.EventHandler(this.disabledToolStripMenuItem1_Click);
            // 
            // changeLanguageToolStripMenuItem
            // 
            this.changeLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.españolToolStripMenuItem,
            this.portuguesToolStripMenuItem});
            this.changeLanguageToolStripMenuItem.Name = "changeLanguageToolStripMenuItem";
            this.changeLanguageToolStripMenuItem.Text = "English";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Checked = true;
            this.englishToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem1_Click);
            // 
            // españolToolStripMenuItem
            // 
            this.españolToolStripMenuItem.Name = "españolToolStripMenuItem";
            this.españolToolStripMenuItem.Text = "Español";
            this.españolToolStripMenuItem.Click += new System.EventHandler(this.españolToolStripMenuItem1_Click);
            // 
            // portuguesToolStripMenuItem
            // 
            this.portuguesToolStripMenuItem.Name = "portuguesToolStripMenuItem";
            this.portuguesToolStripMenuItem.Text = "Português";
            this.portuguesToolStripMenuItem.Click += new System.EventHandler(this.portuguesToolStripMenuItem1_Click);
            // 
            // audioCodecsToolStripMenuItem
            // 
            this.audioCodecsToolStripMenuItem.Name = "audioCodecsToolStripMenuItem";
            this.audioCodecsToolStripMenuItem.Text = "Audio Codecs";
            this.audioCodecsToolStripMenuItem.Click += new System.EventHandler(this.audioCodecsToolStripMenuItem_Click);
            // 
            // enableVToolStripMenuItem
            // 
            this.enableVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledToolStripMenuItem1,
            this.disabledToolStripMenuItem});
            this.enableVToolStripMenuItem.Name = "enableVToolStripMenuItem";
            this.enableVToolStripMenuItem.Text = "Video Call";
            // 
            // enabledToolStripMenuItem1
            // 
            this.enabledToolStripMenuItem1.Name = "enabledToolStripMenuItem1";
            this.enabledToolStripMenuItem1.Text = "Enabled";
            this.enabledToolStripMenuItem1.Click += new System.EventHandler(this.enabledToolStripMenuItem1_Click);
            // 
            // disabledToolStripMenuItem
            // 
            this.disabledToolStripMenuItem.Checked = true;
            this.disabledToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.disabledToolStripMenuItem.Name = "disabledToolStripMenuItem";
            this.disabledToolStripMenuItem.Text = "Disabled";
            this.disabledToolStripMenuItem.Click += new System.EventHandler(this.disabledToolStripMenuItem_Click);
            // 
            // devicesManagerToolStripMenuItem
            // 
            this.devicesManagerToolStripMenuItem.Name = "devicesManagerToolStripMenuItem";
            this.devicesManagerToolStripMenuItem.Text = "Devices";
            this.devicesManagerToolStripMenuItem.Click += new System.EventHandler(this.devicesManagerToolStripMenuItem_Click);
            // 
            // encryptToolStripMenuItem
            // 
            this.encryptToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.secureRTPToolStripMenuItem});
            this.encryptToolStripMenuItem.Name = "encryptToolStripMenuItem";
            this.encryptToolStripMenuItem.Text = "Encrypt";
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Checked = true;
            this.noneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // secureRTPToolStripMenuItem
            // 
            this.secureRTPToolStripMenuItem.Name = "secureRTPToolStripMenuItem";
            this.secureRTPToolStripMenuItem.Text = "Enabled";
            this.secureRTPToolStripMenuItem.Click += new System.EventHandler(this.secureRTPToolStripMenuItem_Click);
            // 
            // enableLogsToolStripMenuItem
            // 
            this.enableLogsToolStripMenuItem.Name = "enableLogsToolStripMenuItem";
            this.enableLogsToolStripMenuItem.Text = "Enabled";
            this.enableLogsToolStripMenuItem.Click += new System.EventHandler(this.enableToolStripMenuItem_Click);
            // 
            // registToolStripMenuItem
            // 
            this.registToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.callDetailsToolStripMenuItem,
            this.enableLogsToolStripMenuItem});
            this.registToolStripMenuItem.Name = "registToolStripMenuItem";
            this.registToolStripMenuItem.Text = "Connected";
            this.registToolStripMenuItem.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // callDetailsToolStripMenuItem
            // 
            this.callDetailsToolStripMenuItem.Name = "callDetailsToolStripMenuItem";
            this.callDetailsToolStripMenuItem.Text = "Call Details";
            this.callDetailsToolStripMenuItem.Click += new System.EventHandler(this.callDetailsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutBradefenToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutBradefenToolStripMenuItem
            // 
            this.aboutBradefenToolStripMenuItem.Name = "aboutBradefenToolStripMenuItem";
            this.aboutBradefenToolStripMenuItem.Text = "About us";
            this.aboutBradefenToolStripMenuItem.Click += new System.EventHandler(this.aboutBradefenToolStripMenuItem_Click);
            // 
            // picQoS
            // 
            this.picQoS.BackColor = System.Drawing.Color.LimeGreen;
            this.picQoS.Image = global::SoftPhone.Properties.Resources.red_verde;
            this.picQoS.Location = new System.Drawing.Point(10, 27);
            this.picQoS.Name = "picQoS";
            this.picQoS.Size = new System.Drawing.Size(22, 22);
            this.picQoS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picQoS.TabIndex = 0;
            this.picQoS.TabStop = false;
            this.toolTip1.SetToolTip(this.picQoS, "Network Status");
            // 
            // lblUserNameSIP
            // 
            this.lblUserNameSIP.AutoEllipsis = true;
            this.lblUserNameSIP.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserNameSIP.Location = new System.Drawing.Point(36, 29);
            this.lblUserNameSIP.Name = "lblUserNameSIP";
            this.lblUserNameSIP.Size = new System.Drawing.Size(226, 18);
            this.lblUserNameSIP.TabIndex = 1;
            // 
            // pbVoiceMessage
            // 
            this.pbVoiceMessage.Image = global::SoftPhone.Properties.Resources.voicemail_ON_14;
            this.pbVoiceMessage.BackColor = System.Drawing.Color.Orange;
            this.pbVoiceMessage.Location = new System.Drawing.Point(272, 31);
            this.pbVoiceMessage.Name = "pbVoiceMessage";
            this.pbVoiceMessage.Size = new System.Drawing.Size(14, 14);
            this.pbVoiceMessage.TabIndex = 0;
            this.pbVoiceMessage.TabStop = false;
            this.pbVoiceMessage.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(218)))), ((int)(((byte)(156)))));
            this.panel1.Location = new System.Drawing.Point(10, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 1);
            this.panel1.TabIndex = 2;
            // 
            // panelBack
            // 
            this.panelBack.BackColor = System.Drawing.Color.White;
            this.panelBack.Controls.Add(this.lblContact);
            this.panelBack.Controls.Add(this.lblTime);
            this.panelBack.Controls.Add(this.txtPanel);
            this.panelBack.Controls.Add(this.lblUserName);
            this.panelBack.Controls.Add(this.picStar1);
            this.panelBack.Controls.Add(this.picStar2);
            this.panelBack.Controls.Add(this.picStar3);
            this.panelBack.Controls.Add(this.picStar4);
            this.panelBack.Controls.Add(this.picStar5);
            this.panelBack.Location = new System.Drawing.Point(16, 62);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(268, 122);
            this.panelBack.TabIndex = 3;
            // 
            // lblContact
            // 
            this.lblContact.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContact.Location = new System.Drawing.Point(12, 4);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(160, 18);
            this.lblContact.TabIndex = 1;
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(176, 4);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 18);
            this.lblTime.TabIndex = 2;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPanel
            // 
            this.txtPanel.BackColor = System.Drawing.Color.White;
            this.txtPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPanel.Font = new System.Drawing.Font("Roboto Light", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPanel.Location = new System.Drawing.Point(12, 24);
            this.txtPanel.Name = "txtPanel";
            this.txtPanel.Size = new System.Drawing.Size(244, 58);
            this.txtPanel.TabIndex = 0;
            this.txtPanel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPanel.TextChanged += new System.EventHandler(this.txtPanel_TextChanged);
            this.txtPanel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPanel_KeyPress_1);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(12, 84);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(244, 18);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmdBotón1
            // 
            this.cmdBotón1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón1.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón1.Location = new System.Drawing.Point(12, 240);
            this.cmdBotón1.Name = "cmdBotón1";
            this.cmdBotón1.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón1.TabIndex = 10;
            this.cmdBotón1.Text = "1";
            this.cmdBotón1.UseVisualStyleBackColor = false;
            this.cmdBotón1.Click += new System.EventHandler(this.cmdBotón1_Click);
            this.cmdBotón1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón1_KeyPress);
            this.cmdBotón1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón1_PreviewKeyDown);
            // 
            // cmdBotón2
            // 
            this.cmdBotón2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón2.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón2.Location = new System.Drawing.Point(92, 240);
            this.cmdBotón2.Name = "cmdBotón2";
            this.cmdBotón2.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón2.TabIndex = 11;
            this.cmdBotón2.Text = "2";
            this.cmdBotón2.UseVisualStyleBackColor = false;
            this.cmdBotón2.Click += new System.EventHandler(this.cmdBotón2_Click);
            this.cmdBotón2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón2_KeyPress);
            this.cmdBotón2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón2_PreviewKeyDown);
            // 
            // cmdBotón3
            // 
            this.cmdBotón3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón3.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón3.Location = new System.Drawing.Point(172, 240);
            this.cmdBotón3.Name = "cmdBotón3";
            this.cmdBotón3.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón3.TabIndex = 12;
            this.cmdBotón3.Text = "3";
            this.cmdBotón3.UseVisualStyleBackColor = false;
            this.cmdBotón3.Click += new System.EventHandler(this.cmdBotón3_Click);
            this.cmdBotón3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón3_KeyPress);
            this.cmdBotón3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón3_PreviewKeyDown);
            // 
            // cmdBotón4
            // 
            this.cmdBotón4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón4.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón4.Location = new System.Drawing.Point(12, 286);
            this.cmdBotón4.Name = "cmdBotón4";
            this.cmdBotón4.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón4.TabIndex = 13;
            this.cmdBotón4.Text = "4";
            this.cmdBotón4.UseVisualStyleBackColor = false;
            this.cmdBotón4.Click += new System.EventHandler(this.cmdBotón4_Click);
            this.cmdBotón4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón4_KeyPress);
            this.cmdBotón4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón4_PreviewKeyDown);
            // 
            // cmdBotón5
            // 
            this.cmdBotón5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón5.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón5.Location = new System.Drawing.Point(92, 286);
            this.cmdBotón5.Name = "cmdBotón5";
            this.cmdBotón5.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón5.TabIndex = 14;
            this.cmdBotón5.Text = "5";
            this.cmdBotón5.UseVisualStyleBackColor = false;
            this.cmdBotón5.Click += new System.EventHandler(this.cmdBotón5_Click);
            this.cmdBotón5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón5_KeyPress);
            this.cmdBotón5.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón5_PreviewKeyDown);
            // 
            // cmdBotón6
            // 
            this.cmdBotón6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón6.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón6.Location = new System.Drawing.Point(172, 286);
            this.cmdBotón6.Name = "cmdBotón6";
            this.cmdBotón6.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón6.TabIndex = 15;
            this.cmdBotón6.Text = "6";
            this.cmdBotón6.UseVisualStyleBackColor = false;
            this.cmdBotón6.Click += new System.EventHandler(this.cmdBotón6_Click);
            this.cmdBotón6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón6_KeyPress);
            this.cmdBotón6.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón6_PreviewKeyDown);
            // 
            // cmdBotón7
            // 
            this.cmdBotón7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón7.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón7.Location = new System.Drawing.Point(12, 332);
            this.cmdBotón7.Name = "cmdBotón7";
            this.cmdBotón7.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón7.TabIndex = 16;
            this.cmdBotón7.Text = "7";
            this.cmdBotón7.UseVisualStyleBackColor = false;
            this.cmdBotón7.Click += new System.EventHandler(this.cmdBotón7_Click);
            this.cmdBotón7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón7_KeyPress);
            this.cmdBotón7.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón7_PreviewKeyDown);
            // 
            // cmdBotón8
            // 
            this.cmdBotón8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón8.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón8.Location = new System.Drawing.Point(92, 332);
            this.cmdBotón8.Name = "cmdBotón8";
            this.cmdBotón8.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón8.TabIndex = 17;
            this.cmdBotón8.Text = "8";
            this.cmdBotón8.UseVisualStyleBackColor = false;
            this.cmdBotón8.Click += new System.EventHandler(this.cmdBotón8_Click);
            this.cmdBotón8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón8_KeyPress);
            this.cmdBotón8.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón8_PreviewKeyDown);
            // 
            // cmdBotón9
            // 
            this.cmdBotón9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón9.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón9.Location = new System.Drawing.Point(172, 332);
            this.cmdBotón9.Name = "cmdBotón9";
            this.cmdBotón9.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón9.TabIndex = 18;
            this.cmdBotón9.Text = "9";
            this.cmdBotón9.UseVisualStyleBackColor = false;
            this.cmdBotón9.Click += new System.EventHandler(this.cmdBotón9_Click);
            this.cmdBotón9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón9_KeyPress);
            this.cmdBotón9.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón9_PreviewKeyDown);
            // 
            // cmdBotónAsterísco
            // 
            this.cmdBotónAsterísco.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotónAsterísco.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotónAsterísco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotónAsterísco.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotónAsterísco.Location = new System.Drawing.Point(12, 378);
            this.cmdBotónAsterísco.Name = "cmdBotónAsterísco";
            this.cmdBotónAsterísco.Size = new System.Drawing.Size(76, 42);
            this.cmdBotónAsterísco.TabIndex = 19;
            this.cmdBotónAsterísco.Text = "*";
            this.cmdBotónAsterísco.UseVisualStyleBackColor = false;
            this.cmdBotónAsterísco.Click += new System.EventHandler(this.cmdBotónAsterísco_Click);
            this.cmdBotónAsterísco.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotónAsterísco_KeyPress);
            this.cmdBotónAsterísco.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotónAsterísco_PreviewKeyDown);
            // 
            // cmdBotón0
            // 
            this.cmdBotón0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotón0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotón0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotón0.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotón0.Location = new System.Drawing.Point(92, 378);
            this.cmdBotón0.Name = "cmdBotón0";
            this.cmdBotón0.Size = new System.Drawing.Size(76, 42);
            this.cmdBotón0.TabIndex = 20;
            this.cmdBotón0.Text = "0";
            this.cmdBotón0.UseVisualStyleBackColor = false;
            this.cmdBotón0.Click += new System.EventHandler(this.cmdBotón0_Click);
            this.cmdBotón0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotón0_KeyPress);
            this.cmdBotón0.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotón0_PreviewKeyDown);
            // 
            // cmdBotónNumeral
            // 
            this.cmdBotónNumeral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.cmdBotónNumeral.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdBotónNumeral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBotónNumeral.Font = new System.Drawing.Font("Roboto Light", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBotónNumeral.Location = new System.Drawing.Point(172, 378);
            this.cmdBotónNumeral.Name = "cmdBotónNumeral";
            this.cmdBotónNumeral.Size = new System.Drawing.Size(76, 42);
            this.cmdBotónNumeral.TabIndex = 21;
            this.cmdBotónNumeral.Text = "#";
            this.cmdBotónNumeral.UseVisualStyleBackColor = false;
            this.cmdBotónNumeral.Click += new System.EventHandler(this.cmdBotónNumeral_Click);
            this.cmdBotónNumeral.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdBotónNumeral_KeyPress);
            this.cmdBotónNumeral.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdBotónNumeral_PreviewKeyDown);
            // 
            // cmdLinea1
            // 
            this.cmdLinea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(218)))), ((int)(((byte)(156)))));
            this.cmdLinea1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(218)))), ((int)(((byte)(156)))));
            this.cmdLinea1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLinea1.Font = new System.Drawing.Font("Roboto Light", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLinea1.Location = new System.Drawing.Point(10, 192);
            this.cmdLinea1.Name = "cmdLinea1";
            this.cmdLinea1.Size = new System.Drawing.Size(67, 28);
            this.cmdLinea1.TabIndex = 6;
            this.cmdLinea1.Text = "Line 1";
            this.cmdLinea1.UseVisualStyleBackColor = false;
            this.cmdLinea1.Click += new System.EventHandler(this.cmdLinea1_Click);
            // 
            // cmdLedLine1
            // 
            this.cmdLedLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(218)))), ((int)(((byte)(156)))));
            this.cmdLedLine1.Location = new System.Drawing.Point(10, 221);
            this.cmdLedLine1.Name = "cmdLedLine1";
            this.cmdLedLine1.Size = new System.Drawing.Size(67, 4);
            this.cmdLedLine1.TabIndex = 0;
            this.cmdLedLine1.TabStop = false;
            // 
            // cmdLinea2
            // 
            this.cmdLinea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLinea2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLinea2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLinea2.Font = new System.Drawing.Font("Roboto Light", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLinea2.Location = new System.Drawing.Point(81, 192);
            this.cmdLinea2.Name = "cmdLinea2";
            this.cmdLinea2.Size = new System.Drawing.Size(67, 28);
            this.cmdLinea2.TabIndex = 7;
            this.cmdLinea2.Text = "Line 2";
            this.cmdLinea2.UseVisualStyleBackColor = false;
            this.cmdLinea2.Click += new System.EventHandler(this.cmdLinea2_Click);
            // 
            // cmdLedLine2
            // 
            this.cmdLedLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLedLine2.Location = new System.Drawing.Point(81, 221);
            this.cmdLedLine2.Name = "cmdLedLine2";
            this.cmdLedLine2.Size = new System.Drawing.Size(67, 4);
            this.cmdLedLine2.TabIndex = 0;
            this.cmdLedLine2.TabStop = false;
            // 
            // cmdLinea3
            // 
            this.cmdLinea3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLinea3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLinea3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLinea3.Font = new System.Drawing.Font("Roboto Light", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLinea3.Location = new System.Drawing.Point(152, 192);
            this.cmdLinea3.Name = "cmdLinea3";
            this.cmdLinea3.Size = new System.Drawing.Size(67, 28);
            this.cmdLinea3.TabIndex = 8;
            this.cmdLinea3.Text = "Line 3";
            this.cmdLinea3.UseVisualStyleBackColor = false;
            this.cmdLinea3.Click += new System.EventHandler(this.cmdLinea3_Click);
            // 
            // cmdLedLine3
            // 
            this.cmdLedLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLedLine3.Location = new System.Drawing.Point(152, 221);
            this.cmdLedLine3.Name = "cmdLedLine3";
            this.cmdLedLine3.Size = new System.Drawing.Size(67, 4);
            this.cmdLedLine3.TabIndex = 0;
            this.cmdLedLine3.TabStop = false;
            // 
            // cmdLinea4
            // 
            this.cmdLinea4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLinea4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLinea4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLinea4.Font = new System.Drawing.Font("Roboto Light", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLinea4.Location = new System.Drawing.Point(223, 192);
            this.cmdLinea4.Name = "cmdLinea4";
            this.cmdLinea4.Size = new System.Drawing.Size(67, 28);
            this.cmdLinea4.TabIndex = 9;
            this.cmdLinea4.Text = "Line 4";
            this.cmdLinea4.UseVisualStyleBackColor = false;
            this.cmdLinea4.Click += new System.EventHandler(this.cmdLinea4_Click);
            // 
            // cmdLedLine4
            // 
            this.cmdLedLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdLedLine4.Location = new System.Drawing.Point(223, 221);
            this.cmdLedLine4.Name = "cmdLedLine4";
            this.cmdLedLine4.Size = new System.Drawing.Size(67, 4);
            this.cmdLedLine4.TabIndex = 0;
            this.cmdLedLine4.TabStop = false;
            // 
            // picStar1
            // 
            this.picStar1.Image = global::SoftPhone.Properties.Resources.Calidad_llamada_ON_12;
            this.picStar1.Location = new System.Drawing.Point(99, 104);
            this.picStar1.Name = "picStar1";
            this.picStar1.Size = new System.Drawing.Size(12, 12);
            this.picStar1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStar1.TabIndex = 0;
            this.picStar1.TabStop = false;
            this.picStar1.Visible = false;
            // 
            // picStar2
            // 
            this.picStar2.Image = global::SoftPhone.Properties.Resources.Calidad_llamada_ON_12;
            this.picStar2.Location = new System.Drawing.Point(113, 104);
            this.picStar2.Name = "picStar2";
            this.picStar2.Size = new System.Drawing.Size(12, 12);
            this.picStar2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStar2.TabIndex = 0;
            this.picStar2.TabStop = false;
            this.picStar2.Visible = false;
            // 
            // picStar3
            // 
            this.picStar3.Image = global::SoftPhone.Properties.Resources.Calidad_llamada_ON_12;
            this.picStar3.Location = new System.Drawing.Point(127, 104);
            this.picStar3.Name = "picStar3";
            this.picStar3.Size = new System.Drawing.Size(12, 12);
            this.picStar3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStar3.TabIndex = 0;
            this.picStar3.TabStop = false;
            this.picStar3.Visible = false;
            // 
            // picStar4
            // 
            this.picStar4.Image = global::SoftPhone.Properties.Resources.Calidad_llamada_ON_12;
            this.picStar4.Location = new System.Drawing.Point(141, 104);
            this.picStar4.Name = "picStar4";
            this.picStar4.Size = new System.Drawing.Size(12, 12);
            this.picStar4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStar4.TabIndex = 0;
            this.picStar4.TabStop = false;
            this.picStar4.Visible = false;
            // 
            // picStar5
            // 
            this.picStar5.Image = global::SoftPhone.Properties.Resources.Calidad_llamada_ON_12;
            this.picStar5.Location = new System.Drawing.Point(155, 104);
            this.picStar5.Name = "picStar5";
            this.picStar5.Size = new System.Drawing.Size(12, 12);
            this.picStar5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStar5.TabIndex = 0;
            this.picStar5.TabStop = false;
            this.picStar5.Visible = false;
            // 
            // panelDivisorio
            // 
            this.panelDivisorio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(218)))), ((int)(((byte)(156)))));
            this.panelDivisorio.Location = new System.Drawing.Point(10, 232);
            this.panelDivisorio.Name = "panelDivisorio";
            this.panelDivisorio.Size = new System.Drawing.Size(280, 1);
            this.panelDivisorio.TabIndex = 4;
            // 
            // cmdClear
            // 
            this.cmdClear.BackColor = System.Drawing.Color.White;
            this.cmdClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClear.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClear.Image = global::SoftPhone.Properties.Resources.Delete_button_36;
            this.cmdClear.Location = new System.Drawing.Point(254, 240);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(36, 42);
            this.cmdClear.TabIndex = 30;
            this.cmdClear.Text = "Del";
            this.cmdClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdClear, "Delete");
            this.cmdClear.UseVisualStyleBackColor = false;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            this.cmdClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdClear_MouseDown);
            this.cmdClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdClear_MouseUp);
            // 
            // cmdIgnoreCall
            // 
            this.cmdIgnoreCall.BackColor = System.Drawing.Color.White;
            this.cmdIgnoreCall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdIgnoreCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdIgnoreCall.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdIgnoreCall.Image = global::SoftPhone.Properties.Resources.Ignorel_Call_OFF_20;
            this.cmdIgnoreCall.Location = new System.Drawing.Point(254, 286);
            this.cmdIgnoreCall.Name = "cmdIgnoreCall";
            this.cmdIgnoreCall.Size = new System.Drawing.Size(36, 42);
            this.cmdIgnoreCall.TabIndex = 31;
            this.cmdIgnoreCall.Text = "Ign";
            this.cmdIgnoreCall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdIgnoreCall, "Ignore Call");
            this.cmdIgnoreCall.UseVisualStyleBackColor = false;
            this.cmdIgnoreCall.Click += new System.EventHandler(this.cmdIgnoreCall_Click);
            // 
            // cmdDontDisturb
            // 
            this.cmdDontDisturb.BackColor = System.Drawing.Color.White;
            this.cmdDontDisturb.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdDontDisturb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDontDisturb.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDontDisturb.Image = global::SoftPhone.Properties.Resources.dnd_OFF_20;
            this.cmdDontDisturb.Location = new System.Drawing.Point(254, 332);
            this.cmdDontDisturb.Name = "cmdDontDisturb";
            this.cmdDontDisturb.Size = new System.Drawing.Size(36, 42);
            this.cmdDontDisturb.TabIndex = 32;
            this.cmdDontDisturb.Text = "DND";
            this.cmdDontDisturb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdDontDisturb, "Do Not Disturb");
            this.cmdDontDisturb.UseVisualStyleBackColor = false;
            this.cmdDontDisturb.Click += new System.EventHandler(this.cmdDontDisturb_Click_1);
            // 
            // cmdVideoCall
            // 
            this.cmdVideoCall.BackColor = System.Drawing.Color.White;
            this.cmdVideoCall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdVideoCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdVideoCall.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVideoCall.Image = global::SoftPhone.Properties.Resources.videocall_OFF_14;
            this.cmdVideoCall.Location = new System.Drawing.Point(254, 378);
            this.cmdVideoCall.Name = "cmdVideoCall";
            this.cmdVideoCall.Size = new System.Drawing.Size(36, 42);
            this.cmdVideoCall.TabIndex = 33;
            this.cmdVideoCall.Text = "Vid";
            this.cmdVideoCall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdVideoCall, "Video Call");
            this.cmdVideoCall.UseVisualStyleBackColor = false;
            this.cmdVideoCall.Visible = false;
            this.cmdVideoCall.Click += new System.EventHandler(this.cmdVideoCall_Click);
            // 
            // cmdPauseCall
            // 
            this.cmdPauseCall.BackColor = System.Drawing.Color.White;
            this.cmdPauseCall.Enabled = false;
            this.cmdPauseCall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdPauseCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPauseCall.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPauseCall.Image = global::SoftPhone.Properties.Resources.Pause_Call_OFF_20;
            this.cmdPauseCall.Location = new System.Drawing.Point(12, 500);
            this.cmdPauseCall.Name = "cmdPauseCall";
            this.cmdPauseCall.Size = new System.Drawing.Size(52, 44);
            this.cmdPauseCall.TabIndex = 34;
            this.cmdPauseCall.Text = "Hold";
            this.cmdPauseCall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdPauseCall, "Pause Call");
            this.cmdPauseCall.UseVisualStyleBackColor = false;
            this.cmdPauseCall.Click += new System.EventHandler(this.cmdPauseCall_Click);
            // 
            // cmdResumeCall
            // 
            this.cmdResumeCall.BackColor = System.Drawing.Color.White;
            this.cmdResumeCall.Enabled = false;
            this.cmdResumeCall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdResumeCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdResumeCall.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdResumeCall.Image = global::SoftPhone.Properties.Resources.Play_Call_OFF_20;
            this.cmdResumeCall.Location = new System.Drawing.Point(12, 500);
            this.cmdResumeCall.Name = "cmdResumeCall";
            this.cmdResumeCall.Size = new System.Drawing.Size(52, 44);
            this.cmdResumeCall.TabIndex = 35;
            this.cmdResumeCall.Text = "Resume";
            this.cmdResumeCall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdResumeCall, "Resume Call");
            this.cmdResumeCall.UseVisualStyleBackColor = false;
            this.cmdResumeCall.Visible = false;
            this.cmdResumeCall.Click += new System.EventHandler(this.cmdResumeCall_Click);
            // 
            // cmdRedirectCall
            // 
            this.cmdRedirectCall.BackColor = System.Drawing.Color.White;
            this.cmdRedirectCall.Enabled = false;
            this.cmdRedirectCall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdRedirectCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRedirectCall.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedirectCall.Image = global::SoftPhone.Properties.Resources.Dial_Call_OFF_20;
            this.cmdRedirectCall.Location = new System.Drawing.Point(68, 500);
            this.cmdRedirectCall.Name = "cmdRedirectCall";
            this.cmdRedirectCall.Size = new System.Drawing.Size(52, 44);
            this.cmdRedirectCall.TabIndex = 36;
            this.cmdRedirectCall.Text = "Transf";
            this.cmdRedirectCall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdRedirectCall, "Transfer call");
            this.cmdRedirectCall.UseVisualStyleBackColor = false;
            this.cmdRedirectCall.Click += new System.EventHandler(this.cmdRedirectCall_Click);
            // 
            // cmdCancTransfer
            // 
            this.cmdCancTransfer.BackColor = System.Drawing.Color.White;
            this.cmdCancTransfer.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdCancTransfer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancTransfer.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancTransfer.Image = global::SoftPhone.Properties.Resources.Cancel_Dial_Call_ON_20;
            this.cmdCancTransfer.Location = new System.Drawing.Point(124, 500);
            this.cmdCancTransfer.Name = "cmdCancTransfer";
            this.cmdCancTransfer.Size = new System.Drawing.Size(52, 44);
            this.cmdCancTransfer.TabIndex = 37;
            this.cmdCancTransfer.Text = "Cancel";
            this.cmdCancTransfer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdCancTransfer, "Cancel Transfer");
            this.cmdCancTransfer.UseVisualStyleBackColor = false;
            this.cmdCancTransfer.Visible = false;
            this.cmdCancTransfer.Click += new System.EventHandler(this.cmdCancTransfer_Click);
            // 
            // cmdConference
            // 
            this.cmdConference.BackColor = System.Drawing.Color.White;
            this.cmdConference.Enabled = false;
            this.cmdConference.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdConference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdConference.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdConference.Image = global::SoftPhone.Properties.Resources.Conference_OFF_20;
            this.cmdConference.Location = new System.Drawing.Point(180, 500);
            this.cmdConference.Name = "cmdConference";
            this.cmdConference.Size = new System.Drawing.Size(52, 44);
            this.cmdConference.TabIndex = 38;
            this.cmdConference.Text = "Conf";
            this.cmdConference.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdConference, "Conference");
            this.cmdConference.UseVisualStyleBackColor = false;
            this.cmdConference.Click += new System.EventHandler(this.cmdConference_Click);
            // 
            // cmdMicDisabled
            // 
            this.cmdMicDisabled.BackColor = System.Drawing.Color.White;
            this.cmdMicDisabled.Enabled = false;
            this.cmdMicDisabled.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdMicDisabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMicDisabled.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMicDisabled.Image = global::SoftPhone.Properties.Resources.Mic_disabled_20;
            this.cmdMicDisabled.Location = new System.Drawing.Point(236, 500);
            this.cmdMicDisabled.Name = "cmdMicDisabled";
            this.cmdMicDisabled.Size = new System.Drawing.Size(52, 44);
            this.cmdMicDisabled.TabIndex = 39;
            this.cmdMicDisabled.Text = "Mic off";
            this.cmdMicDisabled.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdMicDisabled, "Mute Microphone");
            this.cmdMicDisabled.UseVisualStyleBackColor = false;
            this.cmdMicDisabled.Click += new System.EventHandler(this.cmdMicDisabled_Click);
            // 
            // cmdMicEnabled
            // 
            this.cmdMicEnabled.BackColor = System.Drawing.Color.White;
            this.cmdMicEnabled.Enabled = false;
            this.cmdMicEnabled.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdMicEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMicEnabled.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMicEnabled.Image = global::SoftPhone.Properties.Resources.Mic_enabled_20;
            this.cmdMicEnabled.Location = new System.Drawing.Point(236, 500);
            this.cmdMicEnabled.Name = "cmdMicEnabled";
            this.cmdMicEnabled.Size = new System.Drawing.Size(52, 44);
            this.cmdMicEnabled.TabIndex = 40;
            this.cmdMicEnabled.Text = "Mic on";
            this.cmdMicEnabled.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdMicEnabled, "Active Microphone");
            this.cmdMicEnabled.UseVisualStyleBackColor = false;
            this.cmdMicEnabled.Visible = false;
            this.cmdMicEnabled.Click += new System.EventHandler(this.cmdMicEnabled_Click);
            // 
            // cmdSendSuggestions
            // 
            this.cmdSendSuggestions.BackColor = System.Drawing.Color.White;
            this.cmdSendSuggestions.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(233)))), ((int)(((byte)(197)))));
            this.cmdSendSuggestions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSendSuggestions.Font = new System.Drawing.Font("Roboto Light", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSendSuggestions.Image = global::SoftPhone.Properties.Resources.sugerencia_ON_14;
            this.cmdSendSuggestions.Location = new System.Drawing.Point(236, 548);
            this.cmdSendSuggestions.Name = "cmdSendSuggestions";
            this.cmdSendSuggestions.Size = new System.Drawing.Size(52, 32);
            this.cmdSendSuggestions.TabIndex = 41;
            this.cmdSendSuggestions.Text = "Ideas";
            this.cmdSendSuggestions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.cmdSendSuggestions, "Send Suggestions");
            this.cmdSendSuggestions.UseVisualStyleBackColor = false;
            this.cmdSendSuggestions.Click += new System.EventHandler(this.SendSuggestion);
            // 
            // panelDivisorio2
            // 
            this.panelDivisorio2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(218)))), ((int)(((byte)(156)))));
            this.panelDivisorio2.Location = new System.Drawing.Point(10, 492);
            this.panelDivisorio2.Name = "panelDivisorio2";
            this.panelDivisorio2.Size = new System.Drawing.Size(280, 1);
            this.panelDivisorio2.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Roboto Light", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 556);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Volume";
            // 
            // trackBarVolume
            // 
            this.trackBarVolume.AutoSize = false;
            this.trackBarVolume.Location = new System.Drawing.Point(58, 552);
            this.trackBarVolume.Maximum = 100;
            this.trackBarVolume.Name = "trackBarVolume";
            this.trackBarVolume.Size = new System.Drawing.Size(172, 26);
            this.trackBarVolume.TabIndex = 7;
            this.trackBarVolume.TabStop = false;
            this.trackBarVolume.TickFrequency = 10;
            this.trackBarVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarVolume.Value = 100;
            this.trackBarVolume.ValueChanged += new System.EventHandler(this.trackBarVolume_ValueChanged);
            // 
            // timerCallDuration
            // 
            this.timerCallDuration.Interval = 1000;
            this.timerCallDuration.Tick += new System.EventHandler(this.timerCallDuration_Tick_1);
            // 
            // timerCleaning
            // 
            this.timerCleaning.Interval = 2000;
            this.timerCleaning.Tick += new System.EventHandler(this.timerCleaning_Tick);
            // 
            // timerCleanPanel
            // 
            this.timerCleanPanel.Interval = 100;
            this.timerCleanPanel.Tick += new System.EventHandler(this.timerCleanPanel_Tick);
            // 
            // timerNetworkReachable
            // 
            this.timerNetworkReachable.Interval = 2000;
            // 
            // timerCallQuality
            // 
            this.timerCallQuality.Interval = 1000;
            this.timerCallQuality.Tick += new System.EventHandler(this.timerCallQuality_Tick);
            // 
            // timerReconnectIfDisconnect
            // 
            this.timerReconnectIfDisconnect.Interval = 2000;
            this.timerReconnectIfDisconnect.Tick += new System.EventHandler(this.timerReconnectIfDisconnect_Tick);
            // 
            // timerIsResgistrered
            // 
            this.timerIsResgistrered.Interval = 2000;
            this.timerIsResgistrered.Tick += new System.EventHandler(this.timerIsResgistrered_Tick);
            // 
            // timerSignOff
            // 
            this.timerSignOff.Interval = 500;
            this.timerSignOff.Tick += new System.EventHandler(this.timerSignOff_Tick);
            // 
            // minimizarDenwa
            // 
            this.minimizarDenwa.Icon = global::SoftPhone.Properties.Resources.softphone;
            this.minimizarDenwa.Text = "Bradefen Softphone";
            this.minimizarDenwa.Click += new System.EventHandler(this.minimizarDenwa_Click);
            this.minimizarDenwa.DoubleClick += new System.EventHandler(this.minimizarDenwa_DoubleClick);
            // 
            // frmTelephone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 590);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.picQoS);
            this.Controls.Add(this.lblUserNameSIP);
            this.Controls.Add(this.pbVoiceMessage);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelBack);
            this.Controls.Add(this.cmdLinea1);
            this.Controls.Add(this.cmdLinea2);
            this.Controls.Add(this.cmdLinea3);
            this.Controls.Add(this.cmdLinea4);
            this.Controls.Add(this.cmdLedLine1);
            this.Controls.Add(this.cmdLedLine2);
            this.Controls.Add(this.cmdLedLine3);
            this.Controls.Add(this.cmdLedLine4);
            this.Controls.Add(this.panelDivisorio);
            this.Controls.Add(this.cmdBotón1);
            this.Controls.Add(this.cmdBotón2);
            this.Controls.Add(this.cmdBotón3);
            this.Controls.Add(this.cmdBotón4);
            this.Controls.Add(this.cmdBotón5);
            this.Controls.Add(this.cmdBotón6);
            this.Controls.Add(this.cmdBotón7);
            this.Controls.Add(this.cmdBotón8);
            this.Controls.Add(this.cmdBotón9);
            this.Controls.Add(this.cmdBotónAsterísco);
            this.Controls.Add(this.cmdBotón0);
            this.Controls.Add(this.cmdBotónNumeral);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.cmdIgnoreCall);
            this.Controls.Add(this.cmdDontDisturb);
            this.Controls.Add(this.cmdVideoCall);
            this.Controls.Add(this.cmdPauseCall);
            this.Controls.Add(this.cmdResumeCall);
            this.Controls.Add(this.cmdRedirectCall);
            this.Controls.Add(this.cmdCancTransfer);
            this.Controls.Add(this.cmdConference);
            this.Controls.Add(this.cmdMicDisabled);
            this.Controls.Add(this.cmdMicEnabled);
            this.Controls.Add(this.cmdSendSuggestions);
            this.Controls.Add(this.panelDivisorio2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBarVolume);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::SoftPhone.Properties.Resources.softphone;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmTelephone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bradefen Softphone";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmTelephone_Paint);
            this.Resize += new System.EventHandler(this.frmTelephone_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelBack.ResumeLayout(false);
            this.panelBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQoS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVoiceMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLedLine4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
