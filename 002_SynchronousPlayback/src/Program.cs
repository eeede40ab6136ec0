/*
 * Sets up the platform SDK, opens two playback channels for two cameras on the same server, joins
 * them into one synchronized playback group and starts it over a shared time window, then runs a
 * message loop while both viewer windows are open. Each ViewCell creates its own channel that
 * draws into its panel and returns the channel handle. Main keeps those handles, together with the
 * group handle, in static fields. A seek button on either window calls seek, which reuses those
 * handles to send a new time range to the whole group. The SDK is released only after the message
 * loop exits.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SynchronousPlayback
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Initial comes before every other SDK call. Each return code in Main is written to
            // the log with a hexadecimal format, and execution continues whatever its value.
            Int32 ret = PlatformSDKSample.PlatformSDK.Initial();
            PlatformSDKSample.EventLog.Write("PlatformSDK.Initial Ret = {0:X}", ret);

            // Both channels and the group use this same window, where the end is 60 greater than
            // the start. The pair is copied into each channel's info and again into the group
            // start option.
            UInt32 nStartTime = 1576807200;
            UInt32 nEndTime = 1576807260;
            Int16 StreamIndex = 1;
                        
            PlatformSDKSample.TCreateChannelInfo info1 = new PlatformSDKSample.TCreateChannelInfo();
            info1.serverIP = "127.0.0.1";
            info1.serverUserName = "admin";
            info1.serverPassword = "1";
            info1.serverPort = 3454;
            info1.cameraID = "C_1";
            info1.streamIndex = StreamIndex;
            info1.startTime = nStartTime;
            info1.endTime = nEndTime;
            info1.capVersion = PlatformSDKSample.PlatformSDK.ECapabilityVersion.VAST;

            ViewCell vc1 = new ViewCell();
            // Stores the handle in the static field so that seek can reach this channel later from
            // a button click.
            channel = vc1.CreateSyncChannel(ref info1);

            PlatformSDKSample.TCreateChannelInfo info2 = new PlatformSDKSample.TCreateChannelInfo();
            info2.serverIP = "127.0.0.1";
            info2.serverUserName = "admin";
            info2.serverPassword = "1";
            info2.serverPort = 3454;
            info2.cameraID = "C_2";
            info2.streamIndex = StreamIndex;
            info2.startTime = nStartTime;
            info2.endTime = nEndTime;
            info2.capVersion = PlatformSDKSample.PlatformSDK.ECapabilityVersion.VAST;

            ViewCell vc2 = new ViewCell();
            channel2 = vc2.CreateSyncChannel(ref info2);

            // The group handle starts as IntPtr.Zero and is filled through the ref argument. The
            // two inserts below pass the handle filled here, so they must follow this call.
            ret = PlatformSDKSample.PlatformSDK.CreateSyncPlaybackGroup(ref hAvSyncPlaybackGroup);
            PlatformSDKSample.EventLog.Write("PlatformSDK.CreateSyncPlaybackGroup Ret = {0:X}", ret);

            ret = PlatformSDKSample.PlatformSDK.InsertChannelToGroup(hAvSyncPlaybackGroup, channel);
            PlatformSDKSample.EventLog.Write("PlatformSDK.InsertChannelToGroup Ret = {0:X}", ret);

            ret = PlatformSDKSample.PlatformSDK.InsertChannelToGroup(hAvSyncPlaybackGroup, channel2);
            PlatformSDKSample.EventLog.Write("PlatformSDK.InsertChannelToGroup Ret = {0:X}", ret);
            
            // The start options repeat the channel time window in UTC and pass no status callback
            // or context.
            PlatformSDKSample.PlatformSDK.TSDKSyncPlaybackOption SDKSyncPlaybackOption = new PlatformSDKSample.PlatformSDK.TSDKSyncPlaybackOption();
            SDKSyncPlaybackOption.startTime = nStartTime;                           // 开始时间
            SDKSyncPlaybackOption.endTime = nEndTime;                               // 结束时间
            SDKSyncPlaybackOption.statusCB = null;                                 // 状态回调
            SDKSyncPlaybackOption.statusContext = IntPtr.Zero;                       // 状态回调上下文
            SDKSyncPlaybackOption.timeKind = PlatformSDKSample.PlatformSDK.ETimeKind.UTC;

            ret = PlatformSDKSample.PlatformSDK.StartSyncPlaybackGroup(hAvSyncPlaybackGroup,ref SDKSyncPlaybackOption);
            PlatformSDKSample.EventLog.Write("PlatformSDK.StartSyncPlaybackGroup Ret = {0:X}", ret);

            vc1.Show();
            vc2.Show();
            // With no main form, the message loop ends when the second window is closed.
            int openWindows = 2;
            // One handler is attached to both forms and captures one counter, so closing either
            // window decrements the same variable.
            FormClosedEventHandler closed = (sender, e) => { if (--openWindows == 0) Application.ExitThread(); };
            vc1.FormClosed += closed;
            vc2.FormClosed += closed;
            Application.Run();

            // Runs once Application.Run returns, which happens after both windows have closed.
            ret = PlatformSDKSample.PlatformSDK.Release();
            PlatformSDKSample.EventLog.Write("PlatformSDK.Release Ret = {0:X}", ret);
        }

        /// <summary>
        /// Called from either window's seek button with times in seconds since 1970 UTC. It sends
        /// the new range for both channels at once, whichever window was clicked.
        /// </summary>
        public static void seek(uint startTime,uint endTime) {
            PlatformSDKSample.PlatformSDK.TPlaybackOption SDKPlaybackOption = new PlatformSDKSample.PlatformSDK.TPlaybackOption();
            SDKPlaybackOption.startTime = startTime;
            SDKPlaybackOption.endTime = endTime;

            IntPtr[] ptrArray = new IntPtr[2] {
                channel,
                channel2
            };
            // Builds an unmanaged array of the two channel handles sized as two pointers, e.g. 2 ×
            // 8 = 16 bytes in a 64-bit process. The channel list then points at this array along
            // with the count of 2.
            IntPtr pointerArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(ptrArray.Length * System.Runtime.InteropServices.Marshal.SizeOf(typeof(IntPtr)));
            System.Runtime.InteropServices.Marshal.Copy(ptrArray, 0, pointerArray, ptrArray.Length);

            PlatformSDKSample.PlatformSDK.TSDKChannelList SDKChannelList = new PlatformSDKSample.PlatformSDK.TSDKChannelList();
            SDKChannelList.dwChannelNum = (uint)ptrArray.Length;
            SDKChannelList.ptChannelList = pointerArray;

            int ret = PlatformSDKSample.PlatformSDK.UpdateSyncPlaybackOption(hAvSyncPlaybackGroup, ref SDKChannelList, ref SDKPlaybackOption);
            PlatformSDKSample.EventLog.Write("PlatformSDK.UpdateSyncPlaybackOption Ret = {0:X}", ret);
            // The buffer is freed as soon as the call returns, so it exists only for the duration
            // of UpdateSyncPlaybackOption.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pointerArray);
        }

        /// <summary>
        /// Main fills these handles and seek reads them. They stay Zero until Main creates the
        /// channels and the group.
        /// </summary>
        private static IntPtr hAvSyncPlaybackGroup = IntPtr.Zero;
        private static IntPtr channel = IntPtr.Zero;
        private static IntPtr channel2 = IntPtr.Zero;
    }
}
