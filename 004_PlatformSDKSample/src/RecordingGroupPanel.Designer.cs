namespace PlatformSDKSample
{
    partial class RecordingGroupPanel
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
            this.treeViewRecordingGroupDevices = new System.Windows.Forms.TreeView();
            this.recordingGroupAttributeWindow = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRecGroupSelectedDevice = new System.Windows.Forms.Label();
            this.buttonManualRecoding = new System.Windows.Forms.Button();
            this.buttonStopManualRecoding = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeViewRecordingGroupDevices
            // 
            this.treeViewRecordingGroupDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewRecordingGroupDevices.Location = new System.Drawing.Point(1, 38);
            this.treeViewRecordingGroupDevices.Margin = new System.Windows.Forms.Padding(2);
            this.treeViewRecordingGroupDevices.Name = "treeViewRecordingGroupDevices";
            this.treeViewRecordingGroupDevices.Size = new System.Drawing.Size(399, 418);
            this.treeViewRecordingGroupDevices.TabIndex = 12;
            this.treeViewRecordingGroupDevices.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRecordingGroupDevices_NodeMouseClick);
            // 
            // recordingGroupAttributeWindow
            // 
            this.recordingGroupAttributeWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recordingGroupAttributeWindow.GridLines = true;
            this.recordingGroupAttributeWindow.Location = new System.Drawing.Point(-1, 460);
            this.recordingGroupAttributeWindow.Margin = new System.Windows.Forms.Padding(2);
            this.recordingGroupAttributeWindow.Name = "recordingGroupAttributeWindow";
            this.recordingGroupAttributeWindow.Size = new System.Drawing.Size(401, 162);
            this.recordingGroupAttributeWindow.TabIndex = 16;
            this.recordingGroupAttributeWindow.UseCompatibleStateImageBehavior = false;
            this.recordingGroupAttributeWindow.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("新細明體", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "Selected camera: ";
            // 
            // labelRecGroupSelectedDevice
            // 
            this.labelRecGroupSelectedDevice.AutoSize = true;
            this.labelRecGroupSelectedDevice.Font = new System.Drawing.Font("新細明體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labelRecGroupSelectedDevice.Location = new System.Drawing.Point(121, 11);
            this.labelRecGroupSelectedDevice.Name = "labelRecGroupSelectedDevice";
            this.labelRecGroupSelectedDevice.Size = new System.Drawing.Size(23, 14);
            this.labelRecGroupSelectedDevice.TabIndex = 18;
            this.labelRecGroupSelectedDevice.Text = "    ";
            // 
            // buttonManualRecoding
            // 
            this.buttonManualRecoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonManualRecoding.Location = new System.Drawing.Point(209, 7);
            this.buttonManualRecoding.Name = "buttonManualRecoding";
            this.buttonManualRecoding.Size = new System.Drawing.Size(88, 25);
            this.buttonManualRecoding.TabIndex = 19;
            this.buttonManualRecoding.Text = "Start Recording";
            this.buttonManualRecoding.UseVisualStyleBackColor = true;
            this.buttonManualRecoding.Click += new System.EventHandler(this.buttonManualRecording_Click);
            // 
            // buttonStopManualRecoding
            // 
            this.buttonStopManualRecoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStopManualRecoding.Location = new System.Drawing.Point(303, 7);
            this.buttonStopManualRecoding.Name = "buttonStopManualRecoding";
            this.buttonStopManualRecoding.Size = new System.Drawing.Size(97, 25);
            this.buttonStopManualRecoding.TabIndex = 20;
            this.buttonStopManualRecoding.Text = "Stop Recording";
            this.buttonStopManualRecoding.UseVisualStyleBackColor = true;
            this.buttonStopManualRecoding.Click += new System.EventHandler(this.buttonStopManualRecoding_Click);
            // 
            // RecordingGroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 623);
            this.Controls.Add(this.buttonStopManualRecoding);
            this.Controls.Add(this.buttonManualRecoding);
            this.Controls.Add(this.labelRecGroupSelectedDevice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.recordingGroupAttributeWindow);
            this.Controls.Add(this.treeViewRecordingGroupDevices);
            this.Name = "RecordingGroupPanel";
            this.Text = "RecordingGroupPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TreeView treeViewRecordingGroupDevices;
        private System.Windows.Forms.ListView recordingGroupAttributeWindow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelRecGroupSelectedDevice;
        private System.Windows.Forms.Button buttonManualRecoding;
        private System.Windows.Forms.Button buttonStopManualRecoding;
    }
}
