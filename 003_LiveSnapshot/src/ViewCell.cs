/*
 * Shows a small window that asks the platform SDK for one snapshot, from a live channel or from a
 * playback channel over a fixed time range. A Snapshot click disables the button, raises
 * snapshotPending and creates the channel with videoDecodeCB as its callback. The SDK then calls
 * VideoDecodeCallBack, which claims the flag, writes the frame to a JPEG file, deletes the channel
 * on a new thread and re-enables the button through Invoke. The Delete button and Dispose also
 * reach doDeleteChannel.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using PlatformSDKSample;

namespace LiveSnapshot
{
    public class ViewCell : Form
    {
        /// <summary>
        /// The name is both the title and the mode: only "Live" selects the live channel, and any
        /// other name selects playback.
        /// </summary>
        public ViewCell(string name)
        {
            this.mode = name;
            this.videoDecodeCB = this.VideoDecodeCallBack;
            this.InitializeComponent(name);
        }

        /// <summary>
        /// Called by the SDK with a pointer to a native TVideoDecodeInfo; the button is touched
        /// only through Invoke.
        /// </summary>
        private void VideoDecodeCallBack(IntPtr pVideoDecodeInfo)
        {
            EventLog.Write("*** VideoDecodeCallBack ***");

            // Only the struct is copied here; the frame bytes stay behind pBuffer until SaveImage
            // copies them.
            PlatformSDK.TVideoDecodeInfo decodeInfo = (PlatformSDK.TVideoDecodeInfo)Marshal.PtrToStructure(pVideoDecodeInfo, typeof(PlatformSDK.TVideoDecodeInfo));
            if (decodeInfo.pBuffer == IntPtr.Zero)
            {
                EventLog.Write("Decode buffer is empty");
                return;
            }
            // Only the first frame after a click is saved, and only its callback deletes the
            // channel.
            if (Interlocked.Exchange(ref this.snapshotPending, 0) == 0)
            {
                // Frames that arrive with the flag already 0 are dropped. These are later frames
                // or frames after Dispose cleared the flag.
                return;
            }

            this.SaveImage(ref decodeInfo);

            // The delete runs on a new thread, so this callback goes on to re-enable the button
            // without waiting for it.
            Thread deleteChnThread = new Thread(doDeleteChannel);
            deleteChnThread.Start();

            Action<bool> act = (enabled) =>
                {
                    this.button1.Enabled = enabled;
                };
            try
            {
                // Invoke waits for the UI thread to run act; if the window is gone, the exceptions
                // below are logged and the button is left alone.
                this.Invoke(act, true);
            }
            catch (ObjectDisposedException)
            {
                EventLog.Write("ViewCell is disposed");
            }
            catch (InvalidOperationException)
            {
                EventLog.Write("ViewCell is not created");
            }
        }//VideoDecodeCallBack

        private void SaveImage(ref PlatformSDK.TVideoDecodeInfo decodeInfo)
        {
            if (decodeInfo.pBuffer == IntPtr.Zero)
            {
                return;
            }

            // frameSecond counts seconds after origin; no time zone conversion is applied.
            DateTime origin = new DateTime(1970, 1, 1);
            DateTime camTime = origin.AddSeconds(decodeInfo.frameSecond);

            // frameMilSec is not zero-padded, so 45 ms gives a name ending _123005_45.jpg and 450
            // ms one ending _123005_450.jpg.
            string fileName = @"D:\Export1\" + camTime.ToString(@"yyyyMMdd_HHmmss") + "_" + decodeInfo.frameMilSec.ToString() + ".jpg";

            EventLog.Write("SaveImage size:{0}", decodeInfo.bufSize);

            // A missing folder raises DirectoryNotFoundException, which is an IOException, so it
            // is logged like other write failures.
            try
            {
                byte[] data = new byte[decodeInfo.bufSize];
                // Exactly bufSize bytes are copied out of SDK memory, and the file gets that many
                // bytes.
                Marshal.Copy(decodeInfo.pBuffer, data, 0, decodeInfo.bufSize);

                File.WriteAllBytes(fileName, data);

                EventLog.Write("SaveImage finished !!!");
            }
            catch (IOException e)
            {
                EventLog.Write("Fail to save image \"" + fileName + "\":\n" + e.ToString());
            }
        }//savaImage

        private void SaveSnapshot(object sender, EventArgs e)
        {
            // Stays disabled until the callback re-enables it, so no second click can start
            // another channel while this one waits.
            this.button1.Enabled = false;
            // Set before the channel is created, so a frame delivered during the create call is
            // still taken.
            this.snapshotPending = 1;

            PlatformSDK.TStreamInfo sInfo;
            sInfo = new PlatformSDK.TStreamInfo();
            sInfo.streamSource = PlatformSDK.EStreamSource.VAST;//from pu
            sInfo.streamMode = PlatformSDK.EStreamMode.retrieveOneSnapshot;
            sInfo.timeType = PlatformSDK.ETimeType.recordingTime;
            sInfo.serverIP = ConfigurationManager.AppSettings["serverIP"];//pu ip
            sInfo.serverUserName = "admin";
            sInfo.serverPassword = "<password>";
            sInfo.serverPort = 3454;
            sInfo.cameraID = "C_1";
            sInfo.pfVideoDecodeCB = this.videoDecodeCB;
            sInfo.hDisplayWindow = IntPtr.Zero;
            sInfo.streamIndex = 1;
            sInfo.capVersion = PlatformSDK.ECapabilityVersion.VAST;
            sInfo.streamInitStatus = PlatformSDK.EStreamInitStatus.play;
            // Both modes share the settings above; only playback adds a time range.
            if (this.mode == "Live")
            {
                // The SDK writes the new handle into hLiveChannel, and doDeleteChannel later
                // passes it back.
                int ret = PlatformSDK.CreateLiveChannel(ref this.hLiveChannel, ref sInfo);
                EventLog.Write("PlatformSDK.CreateLiveChannel Ret = {0:X}", ret);
            }//if
            else
            {
                // Playback covers a fixed range from this start value to 86400 seconds later,
                // given as UTC.
                sInfo.startTime = 1586225410;
                sInfo.endTime = sInfo.startTime + 86400;
                sInfo.timeKind = PlatformSDK.ETimeKind.UTC;
                EventLog.Write("Before CreateNetFileChannel");
                int ret = PlatformSDK.CreateNetFileChannel(ref this.hPlaybackChannel, ref sInfo);
                EventLog.Write("PlatformSDK.CreateNetFileChannel Ret = {0:X}", ret);
            }//else
        }//SaveSnapshot

        private void DeleteChannel(object sender, EventArgs e)
        {
            this.doDeleteChannel();
        }//DeleteChannel

        /// <summary>
        /// Called from the callback's worker thread, the DeleteChannel handler and Dispose.
        /// </summary>
        private void doDeleteChannel()
        {
            // mode is readonly, so each window only ever creates and deletes the handle for its
            // own mode.
            if (this.mode == "Live")
            {
                EventLog.Write("Before DeleteLiveChannel");
                int ret = PlatformSDK.DeleteLiveChannel(ref this.hLiveChannel);
                EventLog.Write("DeleteLiveChannel: {0:X}", ret);
            }//if
            else
            {
                EventLog.Write("Before DeleteNetFileChannel");
                int ret = PlatformSDK.DeleteNetFileChannel(ref this.hPlaybackChannel);
                EventLog.Write("DeleteNetFileChannel: {0:X}", ret);
            }//else
        }//doDeleteChannel

        protected override void Dispose(bool disposing)
        {
            // A channel still waiting for its frame is deleted with the window.
            if (disposing && Interlocked.Exchange(ref this.snapshotPending, 0) == 1)
            {
                // Exchange both tests and clears the flag. If the callback claims the frame at the
                // same moment, only one of them deletes the channel.
                this.doDeleteChannel();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }//Dispose

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent(string formName)
        {
            this.panel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point(12, 12);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(200, 200);
            this.panel.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(159, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Snapshot";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.SaveSnapshot);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(177, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(61, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Delete";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.DeleteChannel);
            // 
            // ViewCell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 100);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel);
            this.Name = "ViewCell";
            this.Text = formName;
            this.ResumeLayout(false);

        }//InitializeComponent

        #endregion

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Filled by the create calls by reference and handed back to the matching delete call.
        /// </summary>
        private IntPtr hLiveChannel = IntPtr.Zero;
        private IntPtr hPlaybackChannel = IntPtr.Zero;
        /// <summary>
        /// Set once by the constructor to the window name and compared with "Live" to pick the
        /// channel kind.
        /// </summary>
        private readonly string mode = "";
        /// <summary>
        /// The delegate the SDK calls is kept here, so it lives as long as the window.
        /// </summary>
        private readonly PlatformSDK.pfVideoDecodeCallBack videoDecodeCB;
        /// <summary>
        /// 1 from a click until its frame is taken or the window is closed.
        /// </summary>
        private int snapshotPending;
    }
}
