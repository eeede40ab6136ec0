/*
 * A Windows Forms view cell that opens one PlatformSDK streaming channel at a time and turns the
 * SDK's callbacks into changes on screen. The channel can be live, network playback, synchronized
 * playback or a local file. Each create method fills a stream description, receives the handle in
 * hChannel, applies the overlay settings and records channelType and streamState. The delete
 * methods, ReCreateChannel and the button handlers use those two fields to choose which SDK call
 * applies. Callbacks pass UI work to the form's thread with BeginInvoke or Invoke, and decoded
 * frames go through a locked queue that a 20 ms timer drains. reCreateChannelInfo keeps the last
 * settings so that the stop and play buttons can rebuild the channel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PlatformSDKSample
{
    /// <summary>
    /// Hosts at most one SDK channel, held in hChannel. A create call overwrites that handle unless
    /// the matching delete ran first.
    /// </summary>
    public class ViewCell : Form
    {
        /// <summary>
        /// Chooses which SDK delete or recreate call applies. It stays unknown (0) until a create
        /// succeeds, and DeleteChannel leaves it unchanged so that ReCreateChannel knows what to
        /// rebuild.
        /// </summary>
        private enum EChannelType
        {
            unknown = 0,
            live = 1,
            playback = 2,
            localFile = 3,
        }

        /// <summary>
        /// HandleOperation and HandleLiveOption switch on this value. Create and StartChannel set
        /// play, PauseChannel sets pause, and DeleteChannel sets stop.
        /// </summary>
        private enum EStreamState
        {
            stop = 0,
            play = 1,
            pause = 2,
        }

        /// <summary>
        /// One decoded frame copied into managed memory, together with its timestamp in seconds and
        /// milliseconds. VideoDecodeCallBack produces these and ShowSnapshot consumes them.
        /// </summary>
        private struct TImageInfo
        {
            public byte[] image;
            public uint frameSecond;
            public uint frameMilSec;
        }

        /// <summary>
        /// Supplies the FPS figure that ShowSnapshot puts into its time string.
        /// </summary>
        private FrameCounter frameCounter = new FrameCounter();

        /// <summary>
        /// Button glyphs. buttonForwardOperation shows pauseText while playing and forwardPlayText
        /// while paused, so it always shows the action a click will take.
        /// </summary>
        private const String forwardPlayText = "►";
        private const String backwardPlayText = "◄";
        private const String pauseText = "∥";
        private const String stopText = "▣";

        /// <summary>
        /// Limits for speed. Speed starts at 1 and is only doubled or halved, so it always stays a
        /// power of two between 0.125 and 64.
        /// </summary>
        private const float MAX_SPEED = 64f;
        private const float MIN_SPEED = 0.125f;

        /// <summary>
        /// Set by CreateSyncChannel. endTime also becomes the end of the window when
        /// StreamStatusCallBack reconnects a sync playback.
        /// </summary>
        private uint startTime;
        private uint endTime;
        /// <summary>
        /// Records the last direction a button asked for. The SDK gets the direction through
        /// UpdatePlaybackDirection.
        /// </summary>
        private PlatformSDK.EPlayDirection playDirection;

        /// <summary>
        /// These delegates are held in fields so they stay referenced while native code can still
        /// call them. A delegate that was only a temporary could be collected while the SDK still
        /// holds its pointer. The create methods pass these fields into TStreamInfo.
        /// </summary>
        private PlatformSDK.pfStreamDataCallBack streamDataCB;
        private PlatformSDK.pfVideoDecodeCallBack videoDecodeCB;
        private PlatformSDK.pfStreamStatusCallBack streamStatusCB;
        private PlatformSDK.pfYV12DataCallBack yv12DataCallBack;
        private PlatformSDK.pfRawDataCallBack rawDataCallBack;

        private EChannelType channelType;
        private EStreamState streamState;

        /// <summary>
        /// Holds the settings of the last live or playback create or local file path, used by
        /// ReCreateChannel and the stop/play buttons.
        /// </summary>
        private TCreateChannelInfo reCreateChannelInfo = new TCreateChannelInfo();

        /// <summary>
        /// SDK channel handle, filled through ref by the create calls. IntPtr.Zero means no
        /// channel, and each delete method checks for it before calling the SDK.
        /// </summary>
        private IntPtr hChannel = IntPtr.Zero;
        /// <summary>
        /// Public so the caller can set the sync group. It is passed only to
        /// ReconnectSyncPlaybackChannel.
        /// </summary>
        public IntPtr syncGroupHandler = IntPtr.Zero;

        /// <summary>
        /// Current rate factor sent through ChangeSpeed.
        /// </summary>
        private float speed = 1f;

        /// <summary>
        /// Audio flag flipped by ToggleAudio_Click. It starts true, so the first click sends false.
        /// </summary>
        private bool turn = true;

        /// <summary>
        /// Set only by CreateSyncChannel. When true, a stopped status makes StreamStatusCallBack
        /// try an automatic reconnect.
        /// </summary>
        private bool isSyncPlayback;

        /*
        test function
        */
        private readonly object imageQueueLock = new object();
        private readonly object imageLock = new object();
        /// <summary>
        /// A 20 ms interval gives at most about 50 ticks a second, and each tick shows at most one
        /// queued frame.
        /// </summary>
        private System.Timers.Timer timerLoopShowSnapshot = new System.Timers.Timer(20);
        /// <summary>
        /// Every access happens under imageQueueLock. VideoDecodeCallBack enqueues, and
        /// ShowSnapshot and the finalizer remove entries.
        /// </summary>
        private Queue<TImageInfo> imageQueue = new Queue<TImageInfo>();
        private Font drawFont = new Font("Arial", 10);
        private SolidBrush drawBrush = new SolidBrush(Color.Red);
        /*
        test function
        */

        private System.ComponentModel.IContainer components = null;
        private Button buttonForwardOperation;
        private Panel panelViewCell;
        private Button buttonSpeedUp;
        private Button buttonSpeedDown;
        private Button buttonBackwardOperation;
        private Label labelSpeed;
        private MenuStrip menuViewOption;
        private Button buttonStop;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripMenuItem showCameraTimeToolStripMenuItem;
        private ToolStripMenuItem showRecordingTimeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem fisheyeDisplayModeToolStripMenuItem;
        private ToolStripMenuItem oToolStripMenuItem;
        private ToolStripMenuItem rToolStripMenuItem;
        private ToolStripMenuItem pToolStripMenuItem;
        private ToolStripMenuItem pToolStripMenuItem1;
        private ToolStripMenuItem rToolStripMenuItem1;
        private ToolStripMenuItem o3RToolStripMenuItem;
        private ToolStripMenuItem rToolStripMenuItem2;
        private ToolStripMenuItem p3RToolStripMenuItem;
        private ToolStripMenuItem o8RToolStripMenuItem;
        private Button buttonFE1R;
        private Button buttonFE1O;
        private Button snapshotButton;
        private Button ReconnectButton;
        private Panel DisconnectPanel;
        private Label DisconnectText;
        private Panel dummyPanel;
        private Label nodataText;
        private Button ToggleAudio;
        private Button getSnapshot;

        /// <summary>
        /// InitializeComponent runs first so the panels exist. The callback delegates are built
        /// before any create method can pass them to the SDK.
        /// </summary>
        public ViewCell()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            streamDataCB = new PlatformSDK.pfStreamDataCallBack(StreamDataCallBack);
            videoDecodeCB = new PlatformSDK.pfVideoDecodeCallBack(VideoDecodeCallBack);
            streamStatusCB = new PlatformSDK.pfStreamStatusCallBack(StreamStatusCallBack);
            yv12DataCallBack = new PlatformSDK.pfYV12DataCallBack(YV12DataCallBack);
            rawDataCallBack = new PlatformSDK.pfRawDataCallBack(RawDataCallBack);
        }

        /// <summary>
        /// Releases any open channel through DeleteChannel, then drops the queued frames and forces
        /// a collection. It then waits for pending finalizers.
        /// </summary>
        ~ViewCell()
        {
            DeleteChannel();
            imageQueue.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Copies bufSize bytes out of the native buffer and queues the copy under the lock, then
        /// releases the native buffer with FreeHGlobal. The copy must come before the free, because
        /// the pointer is invalid afterwards. A null buffer returns early and nothing is freed.
        /// </summary>
        private void VideoDecodeCallBack(IntPtr pVideoDecodeInfo)
        {
            PlatformSDK.TVideoDecodeInfo videoDecodeInfo = (PlatformSDK.TVideoDecodeInfo)Marshal.PtrToStructure(pVideoDecodeInfo, typeof(PlatformSDK.TVideoDecodeInfo));
            if (videoDecodeInfo.pBuffer == IntPtr.Zero)
            {
                return;
            }
            TImageInfo imageInfo = new TImageInfo();
            imageInfo.frameSecond = videoDecodeInfo.frameSecond;
            imageInfo.frameMilSec = videoDecodeInfo.frameMilSec;
            imageInfo.image = new byte[videoDecodeInfo.bufSize];
            Marshal.Copy(videoDecodeInfo.pBuffer, imageInfo.image, 0, videoDecodeInfo.bufSize);
            lock (imageQueueLock)
            {
                imageQueue.Enqueue(imageInfo);
            }
            // From here on, the managed array in the queue holds the only copy of the frame.
            Marshal.FreeHGlobal(videoDecodeInfo.pBuffer);
        }

        /*
        show image from the image queue via the method: "VideoDecodeCallBack"
        */
        private void ShowSnapshot(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Takes at most one frame per tick. The lock is held only for the dequeue, so decoding
            // the image does not block VideoDecodeCallBack. An empty queue just waits for the next
            // tick.
            TImageInfo imageInfo;
            lock (imageQueueLock)
            {
                if (imageQueue.Count == 0)
                {
                    return;
                }
                imageInfo = imageQueue.Dequeue();
            }
            // Image.FromStream needs its stream to stay open for the life of the image, so ms is
            // kept alive with bm and is not disposed here.
            MemoryStream ms = new MemoryStream(imageInfo.image);
            Image bm = Image.FromStream(ms);
            Graphics g = Graphics.FromImage(bm);
            // frameSecond counts seconds from 1970-01-01. For example, frameSecond = 90 gives
            // 1970-01-01 00:01:30.
            DateTime frameTime = new DateTime(1970, 1, 1).AddSeconds(imageInfo.frameSecond);
            string drawString = frameTime.ToString() + "." + imageInfo.frameMilSec.ToString() + "  FPS = " + frameCounter.getFPS();
            g.Dispose();
            // Ownership of bm passes to ShowOnViewcell, which disposes it when a later frame
            // replaces it.
            ShowOnViewcell(bm);
        }

        /// <summary>
        /// Runs on the UI thread. The image shown before is released once it is replaced.
        /// </summary>
        private void ShowOnViewcell(Image image)
        {
            // The new image is set before the old one is disposed. Disposing first would leave the
            // panel painting a disposed image.
            Image shown = panelViewCell.BackgroundImage;
            panelViewCell.BackgroundImage = image;
            if (shown != null)
            {
                shown.Dispose();
            }
        }

        /// <summary>
        /// Hooks ShowSnapshot to the timer and starts it. The decode create methods call this, and
        /// DeleteLiveChannel and DeleteNetFileChannel stop it by clearing Enabled.
        /// </summary>
        private void TestLoopShowSnapshot()
        {
            timerLoopShowSnapshot.Elapsed += new System.Timers.ElapsedEventHandler(ShowSnapshot);
            // Elapsed runs on the UI thread, which owns the panel that ShowSnapshot draws in.
            timerLoopShowSnapshot.SynchronizingObject = this;
            timerLoopShowSnapshot.AutoReset = true;
            timerLoopShowSnapshot.Enabled = true;
        }

        /// <summary>
        /// Copies the YV12 frame into a managed array and logs its size and dimensions. Nothing is
        /// drawn.
        /// </summary>
        private void YV12DataCallBack(IntPtr hChannel, IntPtr pBuffer, uint bufferSize, int height, int width, int dataType, IntPtr context)
        {
            if (pBuffer == IntPtr.Zero)
            {
                return;
            }
            byte[] buffer = new byte[bufferSize];
            Marshal.Copy(pBuffer, buffer, 0, buffer.Length);
            EventLog.Write("YV12DataCallBack Ret = {0} {1} {2} {3} {4}", hChannel, bufferSize, height, width, dataType);
        }

        /// <summary>
        /// Reads tightly packed 24-bit pixels, row by row, in blue, green, red byte order. Pixel
        /// (j, i) starts at (i*w+j)*3. For w = 4, the pixel at column 1, row 2 starts at (2*4+1)*3
        /// = 27, so blue is byte 27, green 28 and red 29. data must hold at least w*h*3 bytes.
        /// </summary>
        private Bitmap GetDataPicture(int w, int h, byte[] data)
        {
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppRgb);
            for (int i = 0; i < h; i++)
                for (int j = 0; j < w; j++)
                {
                    int idx = (i * w + j) * 3;
                    Color c = Color.FromArgb(data[idx + 2], data[idx + 1], data[idx]);
                    bmp.SetPixel(j, i, c);
                }
            return bmp;
        }

        /// <summary>
        /// Scales bmp to exactly width by height on a new bitmap. The caller keeps ownership of
        /// both bitmaps.
        /// </summary>
        public Bitmap ResizeBitmap(Bitmap bmp, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(bmp, 0, 0, width, height);
            }
            return result;
        }

        /// <summary>
        /// The copy and the bitmap are made on the calling thread, so the native buffer is used
        /// only while the callback runs. Scaling to the current panel size and swapping the image
        /// happen later, on the UI thread.
        /// </summary>
        private void ShowRawDataOnViewcell(IntPtr pBuffer, uint bufferSize, int height, int width)
        {
            byte[] buffer = new byte[bufferSize];
            Marshal.Copy(pBuffer, buffer, 0, (int)bufferSize);
            Bitmap bmp = GetDataPicture(width, height, buffer);
            try
            {
                // The panel belongs to the UI thread, so it is read and drawn there. BeginInvoke
                // does not block the SDK thread.
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    Bitmap bmp_resize = ResizeBitmap(bmp, panelViewCell.Width, panelViewCell.Height);
                    // The unscaled bitmap is no longer needed once the scaled copy exists. The
                    // scaled copy is then owned by the panel through ShowOnViewcell.
                    bmp.Dispose();
                    ShowOnViewcell(bmp_resize);
                }));
            }
            catch (ObjectDisposedException)
            {
                EventLog.Write("ViewCell is disposed");
            }
            catch (InvalidOperationException)
            {
                EventLog.Write("ViewCell is not created");
            }
        }

        /// <summary>
        /// Skips frames with no buffer, logs the frame time and shape, then hands the buffer on for
        /// display.
        /// </summary>
        private void RawDataCallBack(IntPtr hChannel, IntPtr pBuffer, uint bufferSize, int height, int width, uint frameSecond, uint frameMSec)
        {
            if (pBuffer == IntPtr.Zero)
            {
                return;
            }
            EventLog.Write("RawDataCallBack Ret = {0} {1} {2} {3} time:{4}.{5}", hChannel, bufferSize, height, width, frameSecond, frameMSec);

            ShowRawDataOnViewcell(pBuffer, bufferSize, height, width);
        }

        /// <summary>
        /// Each StreamDataCallBack overwrites frameUTCTimeSecond and startTimeMilisec with the last
        /// frame time seen, and StreamStatusCallBack resumes a sync playback from there. The
        /// playback create methods copy iFrameOnlyInterval into the stream description.
        /// </summary>
        public uint frameUTCTimeSecond = 0;
        public uint iFrameOnlyInterval = 0;
        public uint startTimeMilisec = 0;

        /// <summary>
        /// Records the frame's UTC time, then shows or hides the "NO DATA" overlay depending on
        /// whether the packet is a dummy.
        /// </summary>
        private void StreamDataCallBack(IntPtr pStreamDataInfo)
        {
            PlatformSDK.TStreamDataInfo streamDataInfo = (PlatformSDK.TStreamDataInfo)Marshal.PtrToStructure(pStreamDataInfo, typeof(PlatformSDK.TStreamDataInfo));
            frameUTCTimeSecond = streamDataInfo.frameUTCTimeSecond;
            startTimeMilisec = streamDataInfo.frameUTCTimeMilSec;
            EventLog.Write("StreamDataCallBack codecType: {0} {1} {2}", streamDataInfo.codecType, this.frameUTCTimeSecond, this.startTimeMilisec);

            try
            {
                // The lambda captures the local struct, so the UI thread reads this packet's
                // dummyPacket flag even if later callbacks arrive first.
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    bool isDummy = streamDataInfo.dummyPacket;
                    dummyPanel.Visible = isDummy;
                }));
            }
            catch (ObjectDisposedException)
            {
                EventLog.Write("ViewCell is disposed");
            }
            catch (InvalidOperationException)
            {
                EventLog.Write("ViewCell is not created");
            }
        }
        /// <summary>
        /// For a sync playback that stopped, asks the SDK to reconnect from the last frame time up
        /// to endTime. For example, a last frame at second 1000 and endTime 2000 resume over 1000
        /// to 2000. A return of 0 rewrites the status to reconnecting, so the UI hides the
        /// Disconnected panel. Any other return leaves it stopped and shows the panel and the
        /// Reconnect button.
        /// </summary>
        private void StreamStatusCallBack(IntPtr pStatusInfo)
        {
            PlatformSDK.TStreamStatusInfo streamStatusInfo = (PlatformSDK.TStreamStatusInfo)Marshal.PtrToStructure(pStatusInfo, typeof(PlatformSDK.TStreamStatusInfo));
            EventLog.Write("StreamStatusCallBack: hChannel = {0:X}, Status = {1}", streamStatusInfo.hChannel, streamStatusInfo.status);

            if (isSyncPlayback && streamStatusInfo.status == PlatformSDK.EStreamStatus.stopped)
            {
                PlatformSDK.TPlaybackOption option = new PlatformSDK.TPlaybackOption();
                option.startTime = this.frameUTCTimeSecond;
                option.startTimeMilisec = this.startTimeMilisec;
                option.endTime = this.endTime;
                int ret = PlatformSDK.ReconnectSyncPlaybackChannel(syncGroupHandler, streamStatusInfo.hChannel, ref option);
                EventLog.Write("PlatformSDK.ReconnectSyncPlaybackChannel Ret = {0:X}", ret);
                streamStatusInfo.status = (ret == 0) ? PlatformSDK.EStreamStatus.reconnecting : PlatformSDK.EStreamStatus.stopped;
            }

            try
            {
                // Invoke blocks this callback until the UI thread has updated the panels, unlike
                // the BeginInvoke calls elsewhere.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    if (streamStatusInfo.status == PlatformSDK.EStreamStatus.stopped)
                    {
                        DisconnectPanel.Visible = true;
                        ReconnectButton.Show();
                    }
                    else
                    {
                        DisconnectPanel.Visible = false;
                        ReconnectButton.Hide();
                    }
                }));
            }
            catch (ObjectDisposedException)
            {
                EventLog.Write("ViewCell is disposed");
            }
            catch (InvalidOperationException)
            {
                EventLog.Write("ViewCell is not created");
            }
        }

        /// <summary>
        /// Sets the on-video time overlay: recording time in local time, with milliseconds, a text
        /// shadow and an opaque background. Every create method calls this after creating its
        /// channel, and CreateSyncChannel calls it even when the create failed.
        /// </summary>
        private void SetDisplayInfo()
        {
            PlatformSDK.TStreamingDisplayInfo displayInfo = new PlatformSDK.TStreamingDisplayInfo();
            displayInfo.showFrameTime = true;
            displayInfo.showMillisecond = true;
            displayInfo.showTextShadow = true;
            displayInfo.opaqueBackground = true;
            displayInfo.timeSource = PlatformSDK.ETimeSource.recordingTime;
            displayInfo.timeKind = PlatformSDK.ETimeKind.local;
            displayInfo.ARGBTextColor = 0xFF;
            displayInfo.ARGBBackgroundColor = 0xFF00;
            displayInfo.fontSize = 22;
            int ret = PlatformSDK.SetDisplayInfo(hChannel, ref displayInfo);
            EventLog.Write("SetDisplayInfo: {0:X}", ret);
        }

        /// <summary>
        /// reCreateChannelInfo is stored before the SDK call, so ReCreateChannel retries the same
        /// settings even after a failed create. The SDK draws straight into panelViewCell's window.
        /// A nonzero return leaves the buttons, channelType and streamState unchanged. On success
        /// the pause and speed controls are hidden.
        /// </summary>
        private void CreateLiveChannel(TCreateChannelInfo info)
        {
            reCreateChannelInfo = info;

            PlatformSDK.TStreamInfo streamInfo = new PlatformSDK.TStreamInfo();
            streamInfo.streamSource = PlatformSDK.EStreamSource.VAST;
            streamInfo.streamMode = PlatformSDK.EStreamMode.normalStream;
            streamInfo.serverIP = info.serverIP;
            streamInfo.serverUserName = info.serverUserName;
            streamInfo.serverPassword = info.serverPassword;
            streamInfo.serverPort = Convert.ToInt32(info.serverPort);
            streamInfo.cameraID = info.cameraID;
            streamInfo.streamIndex = info.streamIndex;
            streamInfo.pfStreamDataCB = streamDataCB;
            streamInfo.pfPCMDataCB = null;
            streamInfo.pfYV12DataCB = null;
            streamInfo.pfVideoDecodeCB = null;
            streamInfo.pfStreamStatusCB = streamStatusCB;
            streamInfo.hDisplayWindow = panelViewCell.Handle;
            streamInfo.capVersion = info.capVersion;
            streamInfo.useSSL = info.useSSL;
            streamInfo.videoDisplayMode = PlatformSDK.EVideoDisplayMode.fillViewCell;
            int ret = PlatformSDK.CreateLiveChannel(ref hChannel, ref streamInfo);
            EventLog.Write("PlatformSDK.CreateLiveChannel Ret = {0:X}", ret);
            if (ret != 0)
            {
                return;
            }
            SetDisplayInfo();
            buttonForwardOperation.Hide();
            buttonBackwardOperation.Hide();
            buttonSpeedUp.Hide();
            buttonSpeedDown.Hide();
            labelSpeed.Hide();

            channelType = EChannelType.live;
            streamState = EStreamState.play;
        }

        /// <summary>
        /// Passes no display window, so frames come back through videoDecodeCB into the image queue
        /// and the timer paints them. The timer starts before the create and keeps running if the
        /// create fails. With no status callback, the Disconnected panel is never updated, and
        /// reCreateChannelInfo is not stored.
        /// </summary>
        private void CreateDecodeLiveChannel(TCreateChannelInfo info)
        {
            TestLoopShowSnapshot();

            PlatformSDK.TStreamInfo streamInfo = new PlatformSDK.TStreamInfo();
            streamInfo.streamSource = PlatformSDK.EStreamSource.VAST;
            streamInfo.streamMode = PlatformSDK.EStreamMode.normalStream;
            streamInfo.serverIP = info.serverIP;
            streamInfo.serverUserName = info.serverUserName;
            streamInfo.serverPassword = info.serverPassword;
            streamInfo.serverPort = Convert.ToInt32(info.serverPort);
            streamInfo.cameraID = info.cameraID;
            streamInfo.streamIndex = info.streamIndex;
            streamInfo.pfStreamDataCB = streamDataCB;
            streamInfo.pfPCMDataCB = null;
            streamInfo.pfYV12DataCB = null;
            streamInfo.pfVideoDecodeCB = videoDecodeCB;
            streamInfo.pfStreamStatusCB = null;
            streamInfo.hDisplayWindow = IntPtr.Zero;
            streamInfo.capVersion = info.capVersion;
            streamInfo.useSSL = info.useSSL;
            streamInfo.videoDisplayMode = PlatformSDK.EVideoDisplayMode.fillViewCell;

            int ret = PlatformSDK.CreateLiveChannel(ref hChannel, ref streamInfo);
            EventLog.Write("PlatformSDK.CreateLiveChannel Ret = {0:X}", ret);
            if (ret != 0)
            {
                return;
            }
            SetDisplayInfo();
            buttonForwardOperation.Hide();
            buttonBackwardOperation.Hide();
            buttonSpeedUp.Hide();
            buttonSpeedDown.Hide();
            labelSpeed.Hide();

            channelType = EChannelType.live;
            streamState = EStreamState.play;
        }

        /// <summary>
        /// Deletes only an existing live channel before creating the new one. A playback or
        /// local-file channel in hChannel is not deleted here.
        /// </summary>
        public void CreateLiveChannel(ref TCreateChannelInfo info)
        {
            DeleteLiveChannel();

            CreateLiveChannel(info);
        }

        /// <summary>
        /// Does nothing unless a handle exists and the channel is live. channelType is kept, so
        /// ReCreateChannel can rebuild the channel afterwards.
        /// </summary>
        public void DeleteLiveChannel()
        {
            if (hChannel == IntPtr.Zero || channelType != EChannelType.live)
            {
                return;
            }
            int ret = PlatformSDK.DeleteLiveChannel(ref hChannel);
            EventLog.Write("PlatformSDK.DeleteLiveChannel Ret = {0:X}", ret);

            // Also stops the decode-mode timer, as DeleteNetFileChannel does.
            this.timerLoopShowSnapshot.Enabled = false;
        }

        /// <summary>
        /// Opens a recording for the given start and end, in UTC, starting in play state and normal
        /// playback mode, drawn into panelViewCell. On success the forward button shows the pause
        /// glyph, because a click will pause.
        /// </summary>
        private void CreateNetFileChannel(TCreateChannelInfo info)
        {
            reCreateChannelInfo = info;

            PlatformSDK.TStreamInfo streamInfo = new PlatformSDK.TStreamInfo();
            streamInfo.streamSource = PlatformSDK.EStreamSource.VAST;
            streamInfo.streamMode = PlatformSDK.EStreamMode.normalStream;
            streamInfo.timeType = PlatformSDK.ETimeType.recordingTime;
            streamInfo.serverIP = info.serverIP;
            streamInfo.serverUserName = info.serverUserName;
            streamInfo.serverPassword = info.serverPassword;
            streamInfo.serverPort = info.serverPort;
            streamInfo.cameraID = info.cameraID;
            streamInfo.pfStreamStatusCB = streamStatusCB;
            streamInfo.pfStreamDataCB = streamDataCB;
            streamInfo.pfPCMDataCB = null;
            streamInfo.pfYV12DataCB = null;
            streamInfo.pfVideoDecodeCB = null;
            streamInfo.hDisplayWindow = panelViewCell.Handle;
            streamInfo.startTime = info.startTime;
            streamInfo.endTime = info.endTime;
            streamInfo.streamIndex = info.streamIndex;
            streamInfo.streamInitStatus = PlatformSDK.EStreamInitStatus.play;
            streamInfo.timeKind = PlatformSDK.ETimeKind.UTC;
            streamInfo.capVersion = info.capVersion;
            streamInfo.useSSL = info.useSSL;
            streamInfo.videoDisplayMode = PlatformSDK.EVideoDisplayMode.fillViewCell;

            streamInfo.playbackMode = PlatformSDK.EPlaybackMode.normal;
            streamInfo.iFrameOnlyInterval = this.iFrameOnlyInterval;
            EventLog.Write("Set normal mode iFrameOnlyInterval= {0}", streamInfo.iFrameOnlyInterval);

            int ret = PlatformSDK.CreateNetFileChannel(ref hChannel, ref streamInfo);
            EventLog.Write("PlatformSDK.CreateNetFileChannel Ret = {0:X}", ret);
            if (ret != 0)
            {
                return;
            }
            SetDisplayInfo();
            buttonForwardOperation.Text = pauseText;

            channelType = EChannelType.playback;
            streamState = EStreamState.play;
        }
        /// <summary>
        /// The SDK decodes to RGB24 and delivers each frame to RawDataCallBack instead of drawing
        /// into a window. No status or data callbacks are set, and reCreateChannelInfo is not
        /// updated.
        /// </summary>
        private void CreateNetFileChannel_RawData(TCreateChannelInfo info)
        {
            PlatformSDK.TStreamInfo streamInfo = new PlatformSDK.TStreamInfo();
            streamInfo.streamSource = PlatformSDK.EStreamSource.VAST;
            streamInfo.streamMode = PlatformSDK.EStreamMode.normalStream;
            streamInfo.timeType = PlatformSDK.ETimeType.recordingTime;
            streamInfo.serverIP = info.serverIP;
            streamInfo.serverUserName = info.serverUserName;
            streamInfo.serverPassword = info.serverPassword;
            streamInfo.serverPort = info.serverPort;
            streamInfo.cameraID = info.cameraID;
            streamInfo.pfStreamStatusCB = null;
            streamInfo.pfStreamDataCB = null;
            streamInfo.pfYV12DataCB = null;
            streamInfo.hDisplayWindow = IntPtr.Zero;
            streamInfo.pfRawDataCB = rawDataCallBack;
            streamInfo.rawDataFormat = PlatformSDK.ERawDataFormat.RGB24;
            streamInfo.startTime = info.startTime;
            streamInfo.endTime = info.endTime;
            streamInfo.streamIndex = info.streamIndex;
            streamInfo.streamInitStatus = PlatformSDK.EStreamInitStatus.play;
            streamInfo.timeKind = PlatformSDK.ETimeKind.UTC;
            streamInfo.capVersion = info.capVersion;
            streamInfo.useSSL = info.useSSL;
            streamInfo.videoDisplayMode = PlatformSDK.EVideoDisplayMode.fillViewCell;

            streamInfo.playbackMode = PlatformSDK.EPlaybackMode.normal;
            streamInfo.iFrameOnlyInterval = this.iFrameOnlyInterval;
            EventLog.Write("Set normal mode iFrameOnlyInterval= {0}, {1}", streamInfo.iFrameOnlyInterval, info.serverPort);

            int ret = PlatformSDK.CreateNetFileChannel(ref hChannel, ref streamInfo);
            EventLog.Write("PlatformSDK.CreateNetFileChannel Ret = {0:X}", ret);
            if (ret != 0)
            {
                return;
            }
            SetDisplayInfo();
            buttonForwardOperation.Text = pauseText;

            channelType = EChannelType.playback;
            streamState = EStreamState.play;
        }

        /// <summary>
        /// Playback that delivers decoded frames to the image queue for the timer to paint. Unlike
        /// CreateNetFileChannel, it also hides the pause and speed controls.
        /// </summary>
        private void CreateDecodeNetFileChannel(TCreateChannelInfo info)
        {
            TestLoopShowSnapshot();

            PlatformSDK.TStreamInfo streamInfo = new PlatformSDK.TStreamInfo();
            streamInfo.streamSource = PlatformSDK.EStreamSource.VAST;
            streamInfo.streamMode = PlatformSDK.EStreamMode.normalStream;
            streamInfo.timeType = PlatformSDK.ETimeType.recordingTime;
            streamInfo.serverIP = info.serverIP;
            streamInfo.serverUserName = info.serverUserName;
            streamInfo.serverPassword = info.serverPassword;
            streamInfo.serverPort = info.serverPort;
            streamInfo.cameraID = info.cameraID;
            streamInfo.pfStreamStatusCB = streamStatusCB;
            streamInfo.pfStreamDataCB = streamDataCB;
            streamInfo.pfPCMDataCB = null;
            streamInfo.pfYV12DataCB = null;
            streamInfo.pfVideoDecodeCB = videoDecodeCB;
            streamInfo.hDisplayWindow = IntPtr.Zero;
            streamInfo.startTime = info.startTime;
            streamInfo.endTime = info.endTime;
            streamInfo.streamIndex = info.streamIndex;
            streamInfo.streamInitStatus = PlatformSDK.EStreamInitStatus.play;
            streamInfo.timeKind = PlatformSDK.ETimeKind.UTC;
            streamInfo.capVersion = info.capVersion;
            streamInfo.useSSL = info.useSSL;
            streamInfo.videoDisplayMode = PlatformSDK.EVideoDisplayMode.fillViewCell;

            int ret = PlatformSDK.CreateNetFileChannel(ref hChannel, ref streamInfo);
            EventLog.Write("PlatformSDK.CreateNetFileChannel Ret = {0:X}", ret);
            if (ret != 0)
            {
                return;
            }
            SetDisplayInfo();
            buttonForwardOperation.Text = pauseText;

            channelType = EChannelType.playback;
            streamState = EStreamState.play;

            buttonForwardOperation.Hide();
            buttonBackwardOperation.Hide();
            buttonSpeedUp.Hide();
            buttonSpeedDown.Hide();
            labelSpeed.Hide();
        }

        /// <summary>
        /// Deletes only a playback channel first. The ref parameter is read and never written.
        /// </summary>
        public void CreateNetFileChannel(ref TCreateChannelInfo info)
        {
            DeleteNetFileChannel();

            CreateNetFileChannel(info);
        }

        /// <summary>
        /// Same delete-then-create order as CreateNetFileChannel, for the raw-data variant.
        /// </summary>
        public void CreateNetFileChannel_RawData(ref TCreateChannelInfo info)
        {
            DeleteNetFileChannel();

            CreateNetFileChannel_RawData(info);
        }

        /// <summary>
        /// Creates one member of a synchronized playback group without deleting any earlier
        /// channel. channelType, streamState, the time window and isSyncPlayback are set whatever
        /// the SDK returned. The returned hChannel may therefore be IntPtr.Zero.
        /// </summary>
        public IntPtr CreateSyncChannel(ref TCreateChannelInfo info)
        {
            PlatformSDK.TStreamInfo streamInfo = new PlatformSDK.TStreamInfo();
            streamInfo.streamSource = PlatformSDK.EStreamSource.VAST;
            streamInfo.streamMode = PlatformSDK.EStreamMode.normalStream;
            streamInfo.timeType = PlatformSDK.ETimeType.recordingTime;
            streamInfo.serverIP = info.serverIP;
            streamInfo.serverUserName = info.serverUserName;
            streamInfo.serverPassword = info.serverPassword;
            streamInfo.serverPort = info.serverPort;
            streamInfo.cameraID = info.cameraID;
            streamInfo.pfStreamStatusCB = streamStatusCB;
            streamInfo.pfStreamDataCB = streamDataCB;
            streamInfo.pfPCMDataCB = null;
            streamInfo.pfYV12DataCB = null;
            streamInfo.pfVideoDecodeCB = null;
            streamInfo.hDisplayWindow = panelViewCell.Handle;
            streamInfo.startTime = info.startTime;
            streamInfo.endTime = info.endTime;
            streamInfo.streamIndex = info.streamIndex;
            streamInfo.streamInitStatus = PlatformSDK.EStreamInitStatus.play;
            streamInfo.timeKind = PlatformSDK.ETimeKind.UTC;
            streamInfo.capVersion = info.capVersion;
            streamInfo.useSSL = info.useSSL;
            streamInfo.videoDisplayMode = PlatformSDK.EVideoDisplayMode.fillViewCell;

            streamInfo.playbackMode = PlatformSDK.EPlaybackMode.synchronous;
            streamInfo.iFrameOnlyInterval = this.iFrameOnlyInterval;
            EventLog.Write("Set sync mode iFrameOnlyInterval= {0}", streamInfo.iFrameOnlyInterval);

            int ret = PlatformSDK.CreateNetFileChannel(ref hChannel, ref streamInfo);
            EventLog.Write("PlatformSDK.CreateNetFileChannel Ret = {0:X}", ret);

            // ignore error to prevent one channel fail to open

            SetDisplayInfo();
            buttonForwardOperation.Text = pauseText;

            channelType = EChannelType.playback;
            streamState = EStreamState.play;

            // These fields feed the automatic reconnect in StreamStatusCallBack.
            this.startTime = info.startTime;
            this.endTime = info.endTime;
            this.isSyncPlayback = true;
            return hChannel;
        }

        /// <summary>
        /// Does nothing unless a handle exists and the channel is playback. The decode-mode timer
        /// is stopped as well.
        /// </summary>
        public void DeleteNetFileChannel()
        {
            if (hChannel == IntPtr.Zero || channelType != EChannelType.playback)
            {
                return;
            }
            int ret = PlatformSDK.DeleteNetFileChannel(ref hChannel);
            EventLog.Write("PlatformSDK.DeleteNetFileChannel Ret = {0:X}", ret);

            this.timerLoopShowSnapshot.Enabled = false;
        }

        /// <summary>
        /// Plays a file from disk into panelViewCell. A failed create leaves the state and buttons
        /// unchanged.
        /// </summary>
        private void CreateLocalFileChannel(ref TCreateChannelInfo chInfo)
        {
            PlatformSDK.TLocalFileInfo streamInfo = new PlatformSDK.TLocalFileInfo();
            streamInfo.filePath = chInfo.filePath;
            streamInfo.hDisplayWindow = panelViewCell.Handle;
            int ret = PlatformSDK.CreateLocalFileChannel(ref hChannel, ref streamInfo);
            EventLog.Write("PlatformSDK.CreateLocalFileChannel Ret = {0:X}", ret);
            if (ret != 0)
            {
                return;
            }
            SetDisplayInfo();
            buttonForwardOperation.Text = pauseText;

            channelType = EChannelType.localFile;
            streamState = EStreamState.play;
        }

        /// <summary>
        /// Writes the path into reCreateChannelInfo and passes that same struct by ref, so
        /// ReCreateChannel later reopens this file. Any earlier channel is not deleted first.
        /// </summary>
        public void CreateLocalFileChannel(String filePath)
        {
            reCreateChannelInfo.filePath = filePath;
            CreateLocalFileChannel(ref reCreateChannelInfo);
        }

        public void DeleteLocalFileChannel()
        {
            if (hChannel == IntPtr.Zero || channelType != EChannelType.localFile)
            {
                return;
            }
            int ret = PlatformSDK.DeleteLocalFileChannel(ref hChannel);
            EventLog.Write("PlatformSDK.DeleteLocalFileChannel Ret = {0:X}", ret);
        }

        /// <summary>
        /// Dispatches on channelType to the matching delete. It always sets stop, even when
        /// channelType is unknown and nothing was deleted.
        /// </summary>
        private void DeleteChannel()
        {
            if (channelType == EChannelType.live)
            {
                DeleteLiveChannel();
            }
            else if (channelType == EChannelType.playback)
            {
                DeleteNetFileChannel();
            }
            else if (channelType == EChannelType.localFile)
            {
                DeleteLocalFileChannel();
            }
            streamState = EStreamState.stop;
        }

        private void ViewCell_Closed(object sender, EventArgs e)
        {
            DeleteChannel();
        }

        /// <summary>
        /// Goes through the public wrappers, which delete first, using the saved
        /// reCreateChannelInfo. With channelType unknown, nothing happens.
        /// </summary>
        private void ReCreateChannel()
        {
            if (channelType == EChannelType.live)
            {
                CreateLiveChannel(ref reCreateChannelInfo);
            }
            else if (channelType == EChannelType.playback)
            {
                CreateNetFileChannel(ref reCreateChannelInfo);
            }
            else if (channelType == EChannelType.localFile)
            {
                CreateLocalFileChannel(ref reCreateChannelInfo);
            }
        }

        /// <summary>
        /// The button text and state change whatever the SDK returns. Only the return code is
        /// logged.
        /// </summary>
        private void StartChannel()
        {
            int ret = PlatformSDK.StartChannel(hChannel);
            Console.WriteLine("PlatformSDK.StartChannel Ret = {0:X}", ret);

            buttonForwardOperation.Text = pauseText;
            streamState = EStreamState.play;
        }

        /// <summary>
        /// Like StartChannel, it updates the button and state without checking ret.
        /// </summary>
        private void PauseChannel()
        {
            int ret = PlatformSDK.PauseChannel(hChannel);
            Console.WriteLine("PlatformSDK.PauseChannel Ret = {0:X}", ret);

            buttonForwardOperation.Text = forwardPlayText;
            streamState = EStreamState.pause;
        }

        /// <summary>
        /// Used only for live channels, where the stop button toggles between deleting and
        /// recreating. In pause state nothing happens.
        /// </summary>
        private void HandleLiveOption()
        {
            if (streamState == EStreamState.play)
            {
                DeleteChannel();
                buttonStop.Text = forwardPlayText;
            }
            else if (streamState == EStreamState.stop)
            {
                ReCreateChannel();
                buttonStop.Text = stopText;
            }
        }

        /// <summary>
        /// Maps each state to its next action: pause resumes, play pauses, and stop rebuilds the
        /// channel from the saved settings.
        /// </summary>
        private void HandleOperation()
        {
            if (streamState == EStreamState.pause)
            {
                StartChannel();
            }
            else if (streamState == EStreamState.play)
            {
                PauseChannel();
            }
            else if (streamState == EStreamState.stop)
            {
                ReCreateChannel();
            }
        }

		/// <summary>
		/// HandleOperation runs before the direction update, so after a stop the direction is sent
		/// to the newly created hChannel.
		/// </summary>
		private void buttonForwardOperation_Click(object sender, EventArgs e)
        {
            playDirection = PlatformSDK.EPlayDirection.forward;
            HandleOperation();
            int ret = PlatformSDK.UpdatePlaybackDirection(hChannel, PlatformSDK.EPlayDirection.forward);
            EventLog.Write("PlatformSDK.UpdatePlaybackDirection to forward Ret = {0:X}", ret);
        }

        /// <summary>
        /// The label changes only when the SDK accepts the speed. For example, 0.5 shows as
        /// "0.500".
        /// </summary>
        private void ChangeSpeed()
        {
            int ret = PlatformSDK.ChangeSpeed(hChannel, speed);
            EventLog.Write("PlatformSDK.ChangeSpeed Ret = {0:X} speed {1}", ret, speed);
            if (ret != 0)
            {
                return;
            }
            labelSpeed.Text = speed.ToString("0.000");
        }

		/// <summary>
		/// Doubling sends 2, 4, 8, 16 and 32. At 32 the next press gives 64, which reaches
		/// MAX_SPEED, so 64 is stored and the method returns before ChangeSpeed.
		/// </summary>
		private void buttonSpeedUp_Click(object sender, EventArgs e)
        {
            speed *= 2;
            if (speed >= MAX_SPEED)
            {
                speed = MAX_SPEED;
                return;
            }
            ChangeSpeed();
        }

		/// <summary>
		/// Halving from 1 sends 0.5 and 0.25. The next press gives 0.125, which reaches MIN_SPEED
		/// and is stored without calling ChangeSpeed.
		/// </summary>
		private void buttonSpeedDown_Click(object sender, EventArgs e)
        {
            speed /= 2;
            if (speed <= MIN_SPEED)
            {
                speed = MIN_SPEED;
                return;
            }
            ChangeSpeed();
        }

        /// <summary>
        /// Live channels toggle through HandleLiveOption. Other channel types are deleted, and the
        /// forward button later rebuilds them through HandleOperation's stop case.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (channelType == EChannelType.live)
            {
                HandleLiveOption();
            }
            else
            {
				DeleteChannel();
            }
        }

		/// <summary>
		/// Changes only the playback direction. Unlike the forward button, it never pauses, resumes
		/// or recreates the channel.
		/// </summary>
		private void buttonBackWardOperation_Click(object sender, EventArgs e)
        {
            playDirection = PlatformSDK.EPlayDirection.backward;
            int ret = PlatformSDK.UpdatePlaybackDirection(hChannel, PlatformSDK.EPlayDirection.backward);
            EventLog.Write("PlatformSDK.UpdatePlaybackDirection to backward Ret = {0:X}", ret);
        }

        private void menuViewOption_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem it = e.ClickedItem;
        }

		/// <summary>
		/// Sets the fisheye layout on the current channel. The return code is ignored.
		/// </summary>
		private void buttonFE1R_Click(object sender, EventArgs e)
        {
            PlatformSDK.SetFisheyeDisplayMode(hChannel, PlatformSDK.EFisheyeDisplayMode.mode_1R);
        }

		private void buttonFE1O_Click(object sender, EventArgs e)
        {
            PlatformSDK.SetFisheyeDisplayMode(hChannel, PlatformSDK.EFisheyeDisplayMode.mode_1O);
        }

        /// <summary>
        /// Wired to Activated, so the active window's channel plays audio. LostFocus, wired to
        /// Deactivate, turns it off.
        /// </summary>
        private void ViewCell_GotFocus(object sender, EventArgs e)
        {
            PlatformSDK.AudioOn(hChannel, true);
        }

        private void ViewCell_LostFocus(object sender, EventArgs e)
        {
            PlatformSDK.AudioOn(hChannel, false);
        }

        /// <summary>
        /// The SDK takes ANSI strings as native pointers. They are allocated before the call and
        /// freed only after SaveChannelSnapshot returns.
        /// </summary>
        private void snapshotButton_Click(object sender, EventArgs e)
        {
            IntPtr outputPath = Marshal.StringToHGlobalAnsi(@"D:\");
            IntPtr outputName = Marshal.StringToHGlobalAnsi(@"Test");
            PlatformSDK.TChannelSnapshotInfo snapInfo = new PlatformSDK.TChannelSnapshotInfo();
            snapInfo.pszOutputDir = outputPath;
            snapInfo.pszFileName = outputName;
            int ret = PlatformSDK.SaveChannelSnapshot(hChannel, ref snapInfo);
            EventLog.Write("PlatformSDK.SaveChannelSnapshot Ret = {0:X}", ret);
            Marshal.FreeHGlobal(outputPath);
            Marshal.FreeHGlobal(outputName);
        }

        /// <summary>
        /// Restarts the current handle without rebuilding the channel. streamState and the buttons
        /// are not changed.
        /// </summary>
        private void reconnectButton_Click(object sender, EventArgs e)
        {
            int ret = PlatformSDK.StartChannel(hChannel);
            EventLog.Write("PlatformSDK.StartChannel Ret = {0:X}", ret);
        }

        private void ToggleAudio_Click(object sender, EventArgs e)
        {
            turn = !turn;
            int ret = PlatformSDK.AudioOn(hChannel, turn);
            EventLog.Write("PlatformSDK.AudioOn Ret = {0:X}", ret);
        }

        /// <summary>
        /// Copies the snapshot bytes the SDK returns and writes them to a fixed file. A null buffer
        /// returns before any file work, and only IOException is caught.
        /// </summary>
        private void getSnapshot_Click(object sender, EventArgs e)
        {
            PlatformSDK.TSnapshotRawInfo snapInfo = new PlatformSDK.TSnapshotRawInfo();
            int ret = PlatformSDK.GetChannelSnapshot(hChannel, ref snapInfo);
            EventLog.Write("PlatformSDK.GetChannelSnapshot Ret = {0:X}", ret);

            if (snapInfo.pBuffer == IntPtr.Zero)
            {
                return;
            }

            string fileName = @"D:\FromRawData.jpg";
            try
            {
                byte[] buffer = new byte[snapInfo.bufSize];
                Marshal.Copy(snapInfo.pBuffer, buffer, 0, snapInfo.bufSize);
                File.WriteAllBytes(fileName, buffer);
            }
            catch (IOException ex)
            {
                EventLog.Write("Fail to save image \"" + fileName + "\":\n" + ex.ToString());
            }
        }

        /// <summary>
        /// The frame timer is disposed together with the form, so it stops firing ShowSnapshot.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerLoopShowSnapshot.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. DisconnectPanel and dummyPanel sit inside panelViewCell and start
        /// hidden, and the status and data callbacks later show them. Activated, Deactivate and
        /// Closed hook the audio and cleanup handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonForwardOperation = new Button();
            this.panelViewCell = new Panel();
            this.DisconnectPanel = new Panel();
            this.DisconnectText = new Label();
            this.dummyPanel = new Panel();
            this.nodataText = new Label();
            this.buttonSpeedUp = new Button();
            this.buttonSpeedDown = new Button();
            this.buttonBackwardOperation = new Button();
            this.labelSpeed = new Label();
            this.menuViewOption = new MenuStrip();
            this.optionToolStripMenuItem = new ToolStripMenuItem();
            this.showCameraTimeToolStripMenuItem = new ToolStripMenuItem();
            this.showRecordingTimeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.fisheyeDisplayModeToolStripMenuItem = new ToolStripMenuItem();
            this.oToolStripMenuItem = new ToolStripMenuItem();
            this.rToolStripMenuItem = new ToolStripMenuItem();
            this.pToolStripMenuItem = new ToolStripMenuItem();
            this.pToolStripMenuItem1 = new ToolStripMenuItem();
            this.rToolStripMenuItem1 = new ToolStripMenuItem();
            this.o3RToolStripMenuItem = new ToolStripMenuItem();
            this.rToolStripMenuItem2 = new ToolStripMenuItem();
            this.p3RToolStripMenuItem = new ToolStripMenuItem();
            this.o8RToolStripMenuItem = new ToolStripMenuItem();
            this.buttonStop = new Button();
            this.buttonFE1R = new Button();
            this.buttonFE1O = new Button();
            this.snapshotButton = new Button();
            this.ReconnectButton = new Button();
            this.ToggleAudio = new Button();
            this.getSnapshot = new Button();
            this.panelViewCell.SuspendLayout();
            this.DisconnectPanel.SuspendLayout();
            this.dummyPanel.SuspendLayout();
            this.menuViewOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonForwardOperation
            // 
            this.buttonForwardOperation.BackColor = SystemColors.Control;
            this.buttonForwardOperation.FlatAppearance.BorderSize = 0;
            this.buttonForwardOperation.FlatAppearance.MouseDownBackColor = Color.FromArgb(150, 40, 60, 82);
            this.buttonForwardOperation.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 40, 60, 82);
            this.buttonForwardOperation.Font = new Font("PMingLiU", 8F, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.buttonForwardOperation.ForeColor = Color.Black;
            this.buttonForwardOperation.Location = new Point(40, -1);
            this.buttonForwardOperation.Name = "buttonForwardOperation";
            this.buttonForwardOperation.Size = new Size(21, 18);
            this.buttonForwardOperation.TabIndex = 0;
            this.buttonForwardOperation.TabStop = false;
            this.buttonForwardOperation.Text = "►";
            this.buttonForwardOperation.UseVisualStyleBackColor = false;
            this.buttonForwardOperation.Click += new EventHandler(this.buttonForwardOperation_Click);
            // 
            // panelViewCell
            // 
            this.panelViewCell.Controls.Add(this.DisconnectPanel);
            this.panelViewCell.Controls.Add(this.dummyPanel);
            this.panelViewCell.Location = new Point(-1, 17);
            this.panelViewCell.Name = "panelViewCell";
            this.panelViewCell.Size = new Size(418, 348);
            this.panelViewCell.TabIndex = 1;
            // 
            // DisconnectPanel
            // 
            this.DisconnectPanel.BackColor = SystemColors.HotTrack;
            this.DisconnectPanel.Controls.Add(this.DisconnectText);
            this.DisconnectPanel.Location = new Point(0, 0);
            this.DisconnectPanel.Name = "DisconnectPanel";
            this.DisconnectPanel.Size = new Size(418, 362);
            this.DisconnectPanel.TabIndex = 0;
            this.DisconnectPanel.Visible = false;
            // 
            // DisconnectText
            // 
            this.DisconnectText.AutoSize = true;
            this.DisconnectText.Font = new Font("Arial", 16F);
            this.DisconnectText.Location = new Point(144, 162);
            this.DisconnectText.Name = "DisconnectText";
            this.DisconnectText.Size = new Size(143, 25);
            this.DisconnectText.TabIndex = 0;
            this.DisconnectText.Text = "Disconnected";
            // 
            // dummyPanel
            // 
            this.dummyPanel.BackColor = SystemColors.MenuText;
            this.dummyPanel.Controls.Add(this.nodataText);
            this.dummyPanel.Location = new Point(0, 0);
            this.dummyPanel.Name = "dummyPanel";
            this.dummyPanel.Size = new Size(418, 348);
            this.dummyPanel.TabIndex = 1;
            this.dummyPanel.Visible = false;
            // 
            // nodataText
            // 
            this.nodataText.AutoSize = true;
            this.nodataText.Font = new Font("PMingLiU", 30F, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.nodataText.ForeColor = Color.Red;
            this.nodataText.Location = new Point(126, 147);
            this.nodataText.Name = "nodataText";
            this.nodataText.Size = new Size(185, 40);
            this.nodataText.TabIndex = 1;
            this.nodataText.Text = "NO DATA";
            // 
            // buttonSpeedUp
            // 
            this.buttonSpeedUp.ForeColor = Color.Black;
            this.buttonSpeedUp.Location = new Point(82, -1);
            this.buttonSpeedUp.Name = "buttonSpeedUp";
            this.buttonSpeedUp.Size = new Size(21, 18);
            this.buttonSpeedUp.TabIndex = 2;
            this.buttonSpeedUp.Text = "+";
            this.buttonSpeedUp.UseVisualStyleBackColor = true;
            this.buttonSpeedUp.Click += new EventHandler(this.buttonSpeedUp_Click);
            // 
            // buttonSpeedDown
            // 
            this.buttonSpeedDown.ForeColor = Color.Black;
            this.buttonSpeedDown.Location = new Point(104, -1);
            this.buttonSpeedDown.Name = "buttonSpeedDown";
            this.buttonSpeedDown.Size = new Size(21, 18);
            this.buttonSpeedDown.TabIndex = 3;
            this.buttonSpeedDown.Text = "-";
            this.buttonSpeedDown.UseVisualStyleBackColor = true;
            this.buttonSpeedDown.Click += new EventHandler(this.buttonSpeedDown_Click);
            // 
            // buttonBackwardOperation
            // 
            this.buttonBackwardOperation.BackColor = SystemColors.Control;
            this.buttonBackwardOperation.FlatAppearance.BorderSize = 0;
            this.buttonBackwardOperation.FlatAppearance.MouseDownBackColor = Color.FromArgb(150, 40, 60, 82);
            this.buttonBackwardOperation.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 40, 60, 82);
            this.buttonBackwardOperation.Font = new Font("PMingLiU", 8F, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.buttonBackwardOperation.ForeColor = Color.Black;
            this.buttonBackwardOperation.Location = new Point(62, -1);
            this.buttonBackwardOperation.Name = "buttonBackwardOperation";
            this.buttonBackwardOperation.Size = new Size(21, 18);
            this.buttonBackwardOperation.TabIndex = 4;
            this.buttonBackwardOperation.TabStop = false;
            this.buttonBackwardOperation.Text = "◄";
            this.buttonBackwardOperation.UseVisualStyleBackColor = false;
            this.buttonBackwardOperation.Click += new EventHandler(this.buttonBackWardOperation_Click);
            // 
            // labelSpeed
            // 
            this.labelSpeed.ForeColor = Color.Black;
            this.labelSpeed.Location = new Point(130, 2);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new Size(40, 12);
            this.labelSpeed.TabIndex = 5;
            this.labelSpeed.Text = "x 1";
            // 
            // menuViewOption
            // 
            this.menuViewOption.Dock = DockStyle.None;
            this.menuViewOption.Items.AddRange(new ToolStripItem[] {
            this.optionToolStripMenuItem});
            this.menuViewOption.Location = new Point(-13, -3);
            this.menuViewOption.Name = "menuViewOption";
            this.menuViewOption.Size = new Size(41, 25);
            this.menuViewOption.TabIndex = 6;
            this.menuViewOption.Text = "menuStrip1";
            this.menuViewOption.Visible = false;
            this.menuViewOption.ItemClicked += new ToolStripItemClickedEventHandler(this.menuViewOption_ItemClicked);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.showCameraTimeToolStripMenuItem,
            this.showRecordingTimeToolStripMenuItem,
            this.toolStripMenuItem1,
            this.fisheyeDisplayModeToolStripMenuItem});
            this.optionToolStripMenuItem.ForeColor = Color.Black;
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new Size(33, 21);
            this.optionToolStripMenuItem.Text = "✎";
            // 
            // showCameraTimeToolStripMenuItem
            // 
            this.showCameraTimeToolStripMenuItem.Checked = true;
            this.showCameraTimeToolStripMenuItem.CheckState = CheckState.Checked;
            this.showCameraTimeToolStripMenuItem.Name = "showCameraTimeToolStripMenuItem";
            this.showCameraTimeToolStripMenuItem.Size = new Size(207, 22);
            this.showCameraTimeToolStripMenuItem.Text = "Show camera time";
            // 
            // showRecordingTimeToolStripMenuItem
            // 
            this.showRecordingTimeToolStripMenuItem.Name = "showRecordingTimeToolStripMenuItem";
            this.showRecordingTimeToolStripMenuItem.Size = new Size(207, 22);
            this.showRecordingTimeToolStripMenuItem.Text = "Show Recording time";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(204, 6);
            // 
            // fisheyeDisplayModeToolStripMenuItem
            // 
            this.fisheyeDisplayModeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.oToolStripMenuItem,
            this.rToolStripMenuItem,
            this.pToolStripMenuItem,
            this.pToolStripMenuItem1,
            this.rToolStripMenuItem1,
            this.o3RToolStripMenuItem,
            this.rToolStripMenuItem2,
            this.p3RToolStripMenuItem,
            this.o8RToolStripMenuItem});
            this.fisheyeDisplayModeToolStripMenuItem.Name = "fisheyeDisplayModeToolStripMenuItem";
            this.fisheyeDisplayModeToolStripMenuItem.Size = new Size(207, 22);
            this.fisheyeDisplayModeToolStripMenuItem.Text = "Fisheye Display Mode";
            // 
            // oToolStripMenuItem
            // 
            this.oToolStripMenuItem.Name = "oToolStripMenuItem";
            this.oToolStripMenuItem.Size = new Size(111, 22);
            this.oToolStripMenuItem.Text = "1O";
            // 
            // rToolStripMenuItem
            // 
            this.rToolStripMenuItem.Name = "rToolStripMenuItem";
            this.rToolStripMenuItem.Size = new Size(111, 22);
            this.rToolStripMenuItem.Text = "1R";
            // 
            // pToolStripMenuItem
            // 
            this.pToolStripMenuItem.Name = "pToolStripMenuItem";
            this.pToolStripMenuItem.Size = new Size(111, 22);
            this.pToolStripMenuItem.Text = "1P";
            // 
            // pToolStripMenuItem1
            // 
            this.pToolStripMenuItem1.Name = "pToolStripMenuItem1";
            this.pToolStripMenuItem1.Size = new Size(111, 22);
            this.pToolStripMenuItem1.Text = "2P";
            // 
            // rToolStripMenuItem1
            // 
            this.rToolStripMenuItem1.Name = "rToolStripMenuItem1";
            this.rToolStripMenuItem1.Size = new Size(111, 22);
            this.rToolStripMenuItem1.Text = "1P2R";
            // 
            // o3RToolStripMenuItem
            // 
            this.o3RToolStripMenuItem.Name = "o3RToolStripMenuItem";
            this.o3RToolStripMenuItem.Size = new Size(111, 22);
            this.o3RToolStripMenuItem.Text = "1O3R";
            // 
            // rToolStripMenuItem2
            // 
            this.rToolStripMenuItem2.Name = "rToolStripMenuItem2";
            this.rToolStripMenuItem2.Size = new Size(111, 22);
            this.rToolStripMenuItem2.Text = "4R";
            // 
            // p3RToolStripMenuItem
            // 
            this.p3RToolStripMenuItem.Name = "p3RToolStripMenuItem";
            this.p3RToolStripMenuItem.Size = new Size(111, 22);
            this.p3RToolStripMenuItem.Text = "1P3R";
            // 
            // o8RToolStripMenuItem
            // 
            this.o8RToolStripMenuItem.Name = "o8RToolStripMenuItem";
            this.o8RToolStripMenuItem.Size = new Size(111, 22);
            this.o8RToolStripMenuItem.Text = "1O8R";
            // 
            // buttonStop
            // 
            this.buttonStop.BackColor = SystemColors.Control;
            this.buttonStop.FlatAppearance.BorderSize = 0;
            this.buttonStop.FlatAppearance.MouseDownBackColor = Color.FromArgb(150, 40, 60, 82);
            this.buttonStop.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 40, 60, 82);
            this.buttonStop.Font = new Font("PMingLiU", 8F, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.buttonStop.ForeColor = Color.Black;
            this.buttonStop.Location = new Point(20, -1);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new Size(21, 18);
            this.buttonStop.TabIndex = 7;
            this.buttonStop.TabStop = false;
            this.buttonStop.Text = "▣";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
            // 
            // buttonFE1R
            // 
            this.buttonFE1R.ForeColor = Color.Black;
            this.buttonFE1R.Location = new Point(192, -1);
            this.buttonFE1R.Name = "buttonFE1R";
            this.buttonFE1R.Size = new Size(32, 18);
            this.buttonFE1R.TabIndex = 8;
            this.buttonFE1R.Text = "1R";
            this.buttonFE1R.UseVisualStyleBackColor = true;
            this.buttonFE1R.Visible = false;
            this.buttonFE1R.Click += new EventHandler(this.buttonFE1R_Click);
            // 
            // buttonFE1O
            // 
            this.buttonFE1O.ForeColor = Color.Black;
            this.buttonFE1O.Location = new Point(230, -1);
            this.buttonFE1O.Name = "buttonFE1O";
            this.buttonFE1O.Size = new Size(32, 18);
            this.buttonFE1O.TabIndex = 9;
            this.buttonFE1O.Text = "1O";
            this.buttonFE1O.UseVisualStyleBackColor = true;
            this.buttonFE1O.Visible = false;
            this.buttonFE1O.Click += new EventHandler(this.buttonFE1O_Click);
            // 
            // snapshotButton
            // 
            this.snapshotButton.ForeColor = Color.Black;
            this.snapshotButton.Location = new Point(256, 371);
            this.snapshotButton.Name = "snapshotButton";
            this.snapshotButton.Size = new Size(80, 18);
            this.snapshotButton.TabIndex = 10;
            this.snapshotButton.Text = "SaveSnapshot";
            this.snapshotButton.UseVisualStyleBackColor = true;
            this.snapshotButton.Click += new EventHandler(this.snapshotButton_Click);
            // 
            // ReconnectButton
            // 
            this.ReconnectButton.ForeColor = Color.Black;
            this.ReconnectButton.Location = new Point(346, -1);
            this.ReconnectButton.Name = "ReconnectButton";
            this.ReconnectButton.Size = new Size(71, 18);
            this.ReconnectButton.TabIndex = 11;
            this.ReconnectButton.Text = "Reconnect";
            this.ReconnectButton.UseVisualStyleBackColor = true;
            this.ReconnectButton.Click += new EventHandler(this.reconnectButton_Click);
            // 
            // ToggleAudio
            // 
            this.ToggleAudio.BackColor = SystemColors.Control;
            this.ToggleAudio.Font = new Font("PMingLiU", 9F, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.ToggleAudio.ForeColor = Color.Black;
            this.ToggleAudio.Location = new Point(3, 371);
            this.ToggleAudio.Name = "ToggleAudio";
            this.ToggleAudio.Size = new Size(100, 23);
            this.ToggleAudio.TabIndex = 12;
            this.ToggleAudio.Text = "Toggle Audio";
            this.ToggleAudio.UseVisualStyleBackColor = false;
            this.ToggleAudio.Click += new EventHandler(this.ToggleAudio_Click);
            // 
            // getSnapshot
            // 
            this.getSnapshot.ForeColor = Color.Black;
            this.getSnapshot.Location = new Point(342, 371);
            this.getSnapshot.Name = "getSnapshot";
            this.getSnapshot.Size = new Size(72, 18);
            this.getSnapshot.TabIndex = 13;
            this.getSnapshot.Text = "GetSnapshot";
            this.getSnapshot.UseVisualStyleBackColor = true;
            this.getSnapshot.Click += new EventHandler(this.getSnapshot_Click);
            // 
            // ViewCell
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 406);
            this.Controls.Add(this.getSnapshot);
            this.Controls.Add(this.ToggleAudio);
            this.Controls.Add(this.ReconnectButton);
            this.Controls.Add(this.snapshotButton);
            this.Controls.Add(this.buttonFE1O);
            this.Controls.Add(this.buttonFE1R);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.buttonBackwardOperation);
            this.Controls.Add(this.buttonSpeedDown);
            this.Controls.Add(this.buttonSpeedUp);
            this.Controls.Add(this.panelViewCell);
            this.Controls.Add(this.buttonForwardOperation);
            this.Controls.Add(this.menuViewOption);
            this.ForeColor = Color.Transparent;
            this.MainMenuStrip = this.menuViewOption;
            this.Name = "ViewCell";
            this.Text = "ViewCell";
            this.Activated += new EventHandler(this.ViewCell_GotFocus);
            this.Closed += new EventHandler(this.ViewCell_Closed);
            this.Deactivate += new EventHandler(this.ViewCell_LostFocus);
            this.panelViewCell.ResumeLayout(false);
            this.DisconnectPanel.ResumeLayout(false);
            this.DisconnectPanel.PerformLayout();
            this.dummyPanel.ResumeLayout(false);
            this.dummyPanel.PerformLayout();
            this.menuViewOption.ResumeLayout(false);
            this.menuViewOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
