namespace PlatformSDKSample
{
    partial class MainUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelServerIP = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelCameraID = new System.Windows.Forms.Label();
            this.labelStreamIndex = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.labelSyncCameras = new System.Windows.Forms.Label();
            this.labelFilePath = new System.Windows.Forms.Label();
            this.textBoxServerIP = new System.Windows.Forms.TextBox();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxCameraID = new System.Windows.Forms.TextBox();
            this.textBoxStreamIndex = new System.Windows.Forms.TextBox();
            this.textBoxSyncCameras = new System.Windows.Forms.TextBox();
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.buttonLogout = new System.Windows.Forms.Button();
            this.buttonLive = new System.Windows.Forms.Button();
            this.buttonPlayback = new System.Windows.Forms.Button();
            this.buttonRawPlayback = new System.Windows.Forms.Button();
            this.buttonSyncPlayback = new System.Windows.Forms.Button();
            this.buttonLocalFile = new System.Windows.Forms.Button();
            this.buttonPTZ = new System.Windows.Forms.Button();
            this.buttonRecordingData = new System.Windows.Forms.Button();
            this.buttonRecordingGroup = new System.Windows.Forms.Button();
            this.labelResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelServerIP
            // 
            this.labelServerIP.AutoSize = true;
            this.labelServerIP.Location = new System.Drawing.Point(12, 12);
            this.labelServerIP.Name = "labelServerIP";
            this.labelServerIP.Text = "Server IP";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(230, 12);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "Port";
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(12, 38);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Text = "User";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(230, 38);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Password";
            // 
            // labelCameraID
            // 
            this.labelCameraID.AutoSize = true;
            this.labelCameraID.Location = new System.Drawing.Point(12, 96);
            this.labelCameraID.Name = "labelCameraID";
            this.labelCameraID.Text = "Camera ID";
            // 
            // labelStreamIndex
            // 
            this.labelStreamIndex.AutoSize = true;
            this.labelStreamIndex.Location = new System.Drawing.Point(230, 96);
            this.labelStreamIndex.Name = "labelStreamIndex";
            this.labelStreamIndex.Text = "Stream";
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Location = new System.Drawing.Point(12, 122);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Text = "Start";
            // 
            // labelEndTime
            // 
            this.labelEndTime.AutoSize = true;
            this.labelEndTime.Location = new System.Drawing.Point(12, 148);
            this.labelEndTime.Name = "labelEndTime";
            this.labelEndTime.Text = "End";
            // 
            // labelSyncCameras
            // 
            this.labelSyncCameras.AutoSize = true;
            this.labelSyncCameras.Location = new System.Drawing.Point(12, 174);
            this.labelSyncCameras.Name = "labelSyncCameras";
            this.labelSyncCameras.Text = "Sync cameras";
            // 
            // labelFilePath
            // 
            this.labelFilePath.AutoSize = true;
            this.labelFilePath.Location = new System.Drawing.Point(12, 200);
            this.labelFilePath.Name = "labelFilePath";
            this.labelFilePath.Text = "Local file";
            // 
            // textBoxServerIP
            // 
            this.textBoxServerIP.Location = new System.Drawing.Point(90, 9);
            this.textBoxServerIP.Name = "textBoxServerIP";
            this.textBoxServerIP.Size = new System.Drawing.Size(130, 22);
            this.textBoxServerIP.TabIndex = 0;
            this.textBoxServerIP.Text = "127.0.0.1";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(290, 9);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(60, 22);
            this.textBoxPort.TabIndex = 1;
            this.textBoxPort.Text = "3454";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(90, 35);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(130, 22);
            this.textBoxUserName.TabIndex = 2;
            this.textBoxUserName.Text = "admin";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(290, 35);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(90, 22);
            this.textBoxPassword.TabIndex = 3;
            this.textBoxPassword.Text = "1";
            // 
            // textBoxCameraID
            // 
            this.textBoxCameraID.Location = new System.Drawing.Point(90, 93);
            this.textBoxCameraID.Name = "textBoxCameraID";
            this.textBoxCameraID.Size = new System.Drawing.Size(130, 22);
            this.textBoxCameraID.TabIndex = 4;
            this.textBoxCameraID.Text = "C_1";
            // 
            // textBoxStreamIndex
            // 
            this.textBoxStreamIndex.Location = new System.Drawing.Point(290, 93);
            this.textBoxStreamIndex.Name = "textBoxStreamIndex";
            this.textBoxStreamIndex.Size = new System.Drawing.Size(60, 22);
            this.textBoxStreamIndex.TabIndex = 5;
            this.textBoxStreamIndex.Text = "1";
            // 
            // textBoxSyncCameras
            // 
            this.textBoxSyncCameras.Location = new System.Drawing.Point(90, 171);
            this.textBoxSyncCameras.Name = "textBoxSyncCameras";
            this.textBoxSyncCameras.Size = new System.Drawing.Size(170, 22);
            this.textBoxSyncCameras.TabIndex = 6;
            this.textBoxSyncCameras.Text = "C_1,C_2";
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.Location = new System.Drawing.Point(90, 197);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.Size = new System.Drawing.Size(290, 22);
            this.textBoxFilePath.TabIndex = 7;
            this.textBoxFilePath.Text = "";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(90, 119);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(170, 22);
            this.dateTimePickerStart.TabIndex = 8;
            this.dateTimePickerStart.Value = new System.DateTime(2020, 4, 7, 2, 10, 0, System.DateTimeKind.Utc).ToLocalTime();
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(90, 145);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(170, 22);
            this.dateTimePickerEnd.TabIndex = 9;
            this.dateTimePickerEnd.Value = new System.DateTime(2020, 4, 7, 2, 11, 0, System.DateTimeKind.Utc).ToLocalTime();
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(12, 61);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(75, 25);
            this.buttonLogin.TabIndex = 10;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonLogout
            // 
            this.buttonLogout.Location = new System.Drawing.Point(93, 61);
            this.buttonLogout.Name = "buttonLogout";
            this.buttonLogout.Size = new System.Drawing.Size(75, 25);
            this.buttonLogout.TabIndex = 11;
            this.buttonLogout.Text = "Logout";
            this.buttonLogout.UseVisualStyleBackColor = true;
            this.buttonLogout.Click += new System.EventHandler(this.buttonLogout_Click);
            // 
            // buttonLive
            // 
            this.buttonLive.Location = new System.Drawing.Point(12, 230);
            this.buttonLive.Name = "buttonLive";
            this.buttonLive.Size = new System.Drawing.Size(90, 25);
            this.buttonLive.TabIndex = 12;
            this.buttonLive.Text = "Live";
            this.buttonLive.UseVisualStyleBackColor = true;
            this.buttonLive.Click += new System.EventHandler(this.buttonLive_Click);
            // 
            // buttonPlayback
            // 
            this.buttonPlayback.Location = new System.Drawing.Point(108, 230);
            this.buttonPlayback.Name = "buttonPlayback";
            this.buttonPlayback.Size = new System.Drawing.Size(90, 25);
            this.buttonPlayback.TabIndex = 13;
            this.buttonPlayback.Text = "Playback";
            this.buttonPlayback.UseVisualStyleBackColor = true;
            this.buttonPlayback.Click += new System.EventHandler(this.buttonPlayback_Click);
            // 
            // buttonRawPlayback
            // 
            this.buttonRawPlayback.Location = new System.Drawing.Point(204, 230);
            this.buttonRawPlayback.Name = "buttonRawPlayback";
            this.buttonRawPlayback.Size = new System.Drawing.Size(90, 25);
            this.buttonRawPlayback.TabIndex = 14;
            this.buttonRawPlayback.Text = "Raw playback";
            this.buttonRawPlayback.UseVisualStyleBackColor = true;
            this.buttonRawPlayback.Click += new System.EventHandler(this.buttonRawPlayback_Click);
            // 
            // buttonSyncPlayback
            // 
            this.buttonSyncPlayback.Location = new System.Drawing.Point(300, 230);
            this.buttonSyncPlayback.Name = "buttonSyncPlayback";
            this.buttonSyncPlayback.Size = new System.Drawing.Size(90, 25);
            this.buttonSyncPlayback.TabIndex = 15;
            this.buttonSyncPlayback.Text = "Sync playback";
            this.buttonSyncPlayback.UseVisualStyleBackColor = true;
            this.buttonSyncPlayback.Click += new System.EventHandler(this.buttonSyncPlayback_Click);
            // 
            // buttonLocalFile
            // 
            this.buttonLocalFile.Location = new System.Drawing.Point(12, 260);
            this.buttonLocalFile.Name = "buttonLocalFile";
            this.buttonLocalFile.Size = new System.Drawing.Size(90, 25);
            this.buttonLocalFile.TabIndex = 16;
            this.buttonLocalFile.Text = "Local file";
            this.buttonLocalFile.UseVisualStyleBackColor = true;
            this.buttonLocalFile.Click += new System.EventHandler(this.buttonLocalFile_Click);
            // 
            // buttonPTZ
            // 
            this.buttonPTZ.Location = new System.Drawing.Point(108, 260);
            this.buttonPTZ.Name = "buttonPTZ";
            this.buttonPTZ.Size = new System.Drawing.Size(90, 25);
            this.buttonPTZ.TabIndex = 17;
            this.buttonPTZ.Text = "PTZ";
            this.buttonPTZ.UseVisualStyleBackColor = true;
            this.buttonPTZ.Click += new System.EventHandler(this.buttonPTZ_Click);
            // 
            // buttonRecordingData
            // 
            this.buttonRecordingData.Location = new System.Drawing.Point(204, 260);
            this.buttonRecordingData.Name = "buttonRecordingData";
            this.buttonRecordingData.Size = new System.Drawing.Size(90, 25);
            this.buttonRecordingData.TabIndex = 18;
            this.buttonRecordingData.Text = "Recording data";
            this.buttonRecordingData.UseVisualStyleBackColor = true;
            this.buttonRecordingData.Click += new System.EventHandler(this.buttonRecordingData_Click);
            // 
            // buttonRecordingGroup
            // 
            this.buttonRecordingGroup.Location = new System.Drawing.Point(300, 260);
            this.buttonRecordingGroup.Name = "buttonRecordingGroup";
            this.buttonRecordingGroup.Size = new System.Drawing.Size(90, 25);
            this.buttonRecordingGroup.TabIndex = 19;
            this.buttonRecordingGroup.Text = "Recording group";
            this.buttonRecordingGroup.UseVisualStyleBackColor = true;
            this.buttonRecordingGroup.Click += new System.EventHandler(this.buttonRecordingGroup_Click);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new System.Drawing.Point(175, 66);
            this.labelResult.Name = "labelResult";
            this.labelResult.Text = "";
            // 
            // MainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 297);
            this.Controls.Add(this.labelServerIP);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelCameraID);
            this.Controls.Add(this.labelStreamIndex);
            this.Controls.Add(this.labelStartTime);
            this.Controls.Add(this.labelEndTime);
            this.Controls.Add(this.labelSyncCameras);
            this.Controls.Add(this.labelFilePath);
            this.Controls.Add(this.textBoxServerIP);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxCameraID);
            this.Controls.Add(this.textBoxStreamIndex);
            this.Controls.Add(this.textBoxSyncCameras);
            this.Controls.Add(this.textBoxFilePath);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonLogout);
            this.Controls.Add(this.buttonLive);
            this.Controls.Add(this.buttonPlayback);
            this.Controls.Add(this.buttonRawPlayback);
            this.Controls.Add(this.buttonSyncPlayback);
            this.Controls.Add(this.buttonLocalFile);
            this.Controls.Add(this.buttonPTZ);
            this.Controls.Add(this.buttonRecordingData);
            this.Controls.Add(this.buttonRecordingGroup);
            this.Controls.Add(this.labelResult);
            this.MaximizeBox = false;
            this.Name = "MainUI";
            this.Text = "PlatformSDKSample";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainUI_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelServerIP;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelCameraID;
        private System.Windows.Forms.Label labelStreamIndex;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label labelEndTime;
        private System.Windows.Forms.Label labelSyncCameras;
        private System.Windows.Forms.Label labelFilePath;
        private System.Windows.Forms.TextBox textBoxServerIP;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxCameraID;
        private System.Windows.Forms.TextBox textBoxStreamIndex;
        private System.Windows.Forms.TextBox textBoxSyncCameras;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.Button buttonLogout;
        private System.Windows.Forms.Button buttonLive;
        private System.Windows.Forms.Button buttonPlayback;
        private System.Windows.Forms.Button buttonRawPlayback;
        private System.Windows.Forms.Button buttonSyncPlayback;
        private System.Windows.Forms.Button buttonLocalFile;
        private System.Windows.Forms.Button buttonPTZ;
        private System.Windows.Forms.Button buttonRecordingData;
        private System.Windows.Forms.Button buttonRecordingGroup;
        private System.Windows.Forms.Label labelResult;
    }
}
