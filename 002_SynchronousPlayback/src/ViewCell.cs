/*
 * Provides a window with a video panel and start and end pickers for one synchronized playback
 * channel. CreateSyncChannel fills a stream description from the caller's connection and time
 * settings and points rendering at the panel. It then creates the channel into hChannel and
 * applies the on-screen time overlay to that same handle. The seek button converts both picker
 * values to seconds since 1970 UTC and passes them to Program.seek, which updates the whole group
 * rather than only this window's channel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SynchronousPlayback
{
    public class ViewCell : Form
    {
        /// <summary>
        /// Epoch reference for turning picker values into the seconds-based times that the playback
        /// options carry.
        /// </summary>
        private static readonly DateTime dateTime1970 = new DateTime(1970, 1, 1);
        /// <summary>
        /// Filled by CreateNetFileChannel and then read by SetDisplayInfo. It remains Zero until
        /// CreateSyncChannel runs.
        /// </summary>
        private IntPtr hChannel = IntPtr.Zero;

        private System.ComponentModel.IContainer components;
        public Panel panel1;
        private Button button1;
        private DateTimePicker startTimePicker;
        private DateTimePicker endTimePicker;
        private Label startLabel;
        private Label endLabel;

        public ViewCell()
        {
            InitializeComponent();
        }

        public IntPtr CreateSyncChannel(ref PlatformSDKSample.TCreateChannelInfo info)
        {
            PlatformSDKSample.PlatformSDK.TStreamInfo streamInfo = new PlatformSDKSample.PlatformSDK.TStreamInfo();
            streamInfo.streamSource = PlatformSDKSample.PlatformSDK.EStreamSource.VAST;
            streamInfo.streamMode = PlatformSDKSample.PlatformSDK.EStreamMode.normalStream;
            streamInfo.timeType = PlatformSDKSample.PlatformSDK.ETimeType.recordingTime;

            streamInfo.serverIP = info.serverIP;
            streamInfo.serverUserName = info.serverUserName;
            streamInfo.serverPassword = info.serverPassword;
            streamInfo.serverPort = info.serverPort;

            streamInfo.cameraID = info.cameraID;

            streamInfo.pfStreamStatusCB = null;
            streamInfo.pfStreamDataCB = null;
            
            streamInfo.pfPCMDataCB = null;
            streamInfo.pfYV12DataCB = null;
            streamInfo.pfVideoDecodeCB = null;

            // Reading Handle forces the panel's window to be created. The channel therefore gets a
            // real target even though Main calls this before the form is shown.
            streamInfo.hDisplayWindow = panel1.Handle;

            streamInfo.startTime = info.startTime;
            streamInfo.endTime = info.endTime;
            streamInfo.streamIndex = info.streamIndex;

            streamInfo.streamInitStatus = PlatformSDKSample.PlatformSDK.EStreamInitStatus.play;
            streamInfo.timeKind = PlatformSDKSample.PlatformSDK.ETimeKind.UTC;
            streamInfo.capVersion = info.capVersion;
            streamInfo.useSSL = info.useSSL;
            streamInfo.videoDisplayMode = PlatformSDKSample.PlatformSDK.EVideoDisplayMode.fillViewCell;
            streamInfo.playbackMode = PlatformSDKSample.PlatformSDK.EPlaybackMode.synchronous;

            // hChannel is filled through ref, and SetDisplayInfo below reads it, so this call must
            // come first. The handle is returned whatever nRet holds.
            int nRet = PlatformSDKSample.PlatformSDK.CreateNetFileChannel(ref hChannel, ref streamInfo);
            PlatformSDKSample.EventLog.Write("PlatformSDK.CreateNetFileChannel Ret = {0:X}", nRet);

            SetDisplayInfo();

            return hChannel;
        }

        /// <summary>
        /// Enables a frame-time overlay with milliseconds, taken from the camera time and shown as
        /// local time, on the channel in hChannel. It works only after CreateNetFileChannel has
        /// filled that handle.
        /// </summary>
        void SetDisplayInfo()
        {
            PlatformSDKSample.PlatformSDK.TStreamingDisplayInfo All = new PlatformSDKSample.PlatformSDK.TStreamingDisplayInfo();
            All.showFrameTime = true;
            All.showMillisecond = true;
            All.showTextShadow = true;
            All.opaqueBackground = true;
            All.timeSource = PlatformSDKSample.PlatformSDK.ETimeSource.cameraTime;
            All.timeKind = PlatformSDKSample.PlatformSDK.ETimeKind.local;
            All.ARGBTextColor = 0xFFFFFF;
            All.ARGBBackgroundColor = 0;
            All.fontSize = 22;

            int ret = PlatformSDKSample.PlatformSDK.SetDisplayInfo(hChannel, ref All);

            PlatformSDKSample.EventLog.Write("SetDisplayInfo: {0:X}", ret);
        }

        private uint UtcDateTime2time_t(DateTime datetime)
        {
            // ToUniversalTime treats an unspecified-kind value as local time, and the cast drops
            // fractional seconds. For example, on a UTC+8 machine the value 1970-01-01 08:01:30.7
            // becomes 00:01:30.7 UTC and returns 90.
            return (UInt32)(datetime.ToUniversalTime() - dateTime1970).TotalSeconds;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            uint startTime = this.UtcDateTime2time_t(startTimePicker.Value);
            uint endTime = this.UtcDateTime2time_t(endTimePicker.Value);
            Program.seek(startTime, endTime);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The pickers start five minutes apart and use a custom 24-hour format. The seek button is
        /// the only control wired to a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.startTimePicker = new DateTimePicker();
            this.endTimePicker = new DateTimePicker();
            this.startLabel = new Label();
            this.endLabel = new Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new Point(15, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(454, 388);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new Point(222, 23);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "seek";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // startTimePicker
            // 
            this.startTimePicker.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.startTimePicker.Format = DateTimePickerFormat.Custom;
            this.startTimePicker.Location = new Point(60, 12);
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.Size = new Size(138, 22);
            this.startTimePicker.TabIndex = 2;
            this.startTimePicker.Value = new DateTime(2019, 12, 20, 10, 0, 0, 0);
            // 
            // endTimePicker
            // 
            this.endTimePicker.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.endTimePicker.Format = DateTimePickerFormat.Custom;
            this.endTimePicker.Location = new Point(60, 40);
            this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.Size = new Size(138, 22);
            this.endTimePicker.TabIndex = 3;
            this.endTimePicker.Value = new DateTime(2019, 12, 20, 10, 5, 0, 0);
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new Point(21, 19);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new Size(24, 12);
            this.startLabel.TabIndex = 4;
            this.startLabel.Text = "start";
            // 
            // endLabel
            // 
            this.endLabel.AutoSize = true;
            this.endLabel.Location = new Point(21, 47);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new Size(22, 12);
            this.endLabel.TabIndex = 5;
            this.endLabel.Text = "end";
            // 
            // ViewCell
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(481, 468);
            this.Controls.Add(this.endLabel);
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.startTimePicker);
            this.Controls.Add(this.endTimePicker);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Name = "ViewCell";
            this.Text = "Viewcell";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
