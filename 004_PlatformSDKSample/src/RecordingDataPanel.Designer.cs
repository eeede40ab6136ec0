using System.Windows.Forms;
namespace PlatformSDKSample
{
    partial class RecordingDataPanel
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
            this.treeViewRecordingDevices = new System.Windows.Forms.TreeView();
            this.timeIntervalWindow = new System.Windows.Forms.ListView();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.recDataEndTime = new System.Windows.Forms.DateTimePicker();
            this.recDataStartTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeViewRecordingDevices
            // 
            this.treeViewRecordingDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewRecordingDevices.Location = new System.Drawing.Point(-1, 2);
            this.treeViewRecordingDevices.Margin = new System.Windows.Forms.Padding(2);
            this.treeViewRecordingDevices.Name = "treeViewRecordingDevices";
            this.treeViewRecordingDevices.Size = new System.Drawing.Size(360, 451);
            this.treeViewRecordingDevices.TabIndex = 11;
            this.treeViewRecordingDevices.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRecordingDevices_NodeMouseDoubeClick);
            // 
            // timeIntervalWindow
            // 
            this.timeIntervalWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeIntervalWindow.GridLines = true;
            this.timeIntervalWindow.HideSelection = false;
            this.timeIntervalWindow.Location = new System.Drawing.Point(-1, 457);
            this.timeIntervalWindow.Margin = new System.Windows.Forms.Padding(2);
            this.timeIntervalWindow.Name = "timeIntervalWindow";
            this.timeIntervalWindow.Size = new System.Drawing.Size(543, 257);
            this.timeIntervalWindow.TabIndex = 15;
            this.timeIntervalWindow.UseCompatibleStateImageBehavior = false;
            this.timeIntervalWindow.View = System.Windows.Forms.View.Details;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(389, 78);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 12);
            this.label9.TabIndex = 33;
            this.label9.Text = "End";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(389, 50);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 12);
            this.label8.TabIndex = 32;
            this.label8.Text = "Start";
            // 
            // recDataEndTime
            // 
            this.recDataEndTime.CustomFormat = "yyyy/MM/dd";
            this.recDataEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.recDataEndTime.Location = new System.Drawing.Point(430, 71);
            this.recDataEndTime.Name = "recDataEndTime";
            this.recDataEndTime.Size = new System.Drawing.Size(102, 22);
            this.recDataEndTime.TabIndex = 31;
            this.recDataEndTime.Value = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
            // 
            // recDataStartTime
            // 
            this.recDataStartTime.CustomFormat = "yyyy/MM/dd";
            this.recDataStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.recDataStartTime.Location = new System.Drawing.Point(430, 43);
            this.recDataStartTime.Name = "recDataStartTime";
            this.recDataStartTime.Size = new System.Drawing.Size(102, 22);
            this.recDataStartTime.TabIndex = 30;
            this.recDataStartTime.Value = new System.DateTime(2019, 1, 1, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(367, 105);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 12);
            this.label1.TabIndex = 34;
            this.label1.Text = "Double click camera to search again.";
            // 
            // RecordingDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 716);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.recDataEndTime);
            this.Controls.Add(this.recDataStartTime);
            this.Controls.Add(this.timeIntervalWindow);
            this.Controls.Add(this.treeViewRecordingDevices);
            this.Name = "RecordingDataPanel";
            this.Text = "Recording Data List";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TreeView treeViewRecordingDevices;
        private System.Windows.Forms.ListView timeIntervalWindow;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker recDataEndTime;
        private System.Windows.Forms.DateTimePicker recDataStartTime;
        private Label label1;
    }
}
