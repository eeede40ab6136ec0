/*
 * A Windows Forms front end over PlatformSDK. The constructor calls PlatformSDK.Initial, and
 * closing the form logs out if needed and then calls Release, so every other SDK call falls
 * between these two. Login writes the session handle into loginID, and the panels, the device list
 * query and the PTZ wrappers all pass that shared field on. The ViewCell buttons read the text
 * boxes and date pickers into a TCreateChannelInfo and hand it to a new ViewCell window, while the
 * public PTZ methods read the camera and stream fields again on each call. Result codes are logged
 * in hex, and some are also shown in the label.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PlatformSDKSample
{
    /// <summary>
    /// The main window: logs in to a recording server, opens ViewCells on the camera of the fields
    /// and shows the PTZ and recording panels, which call back here with loginID.
    /// </summary>
    public partial class MainUI : Form
    {
        /// <summary>
        /// Login timeout in seconds, copied into TLoginInfo.timeoutSeconds by buttonLogin_Click.
        /// </summary>
        private const uint LOGIN_TIMEOUT_SECONDS = 20;
        /// <summary>
        /// Milliseconds, used as the request timeout when the recording device list is fetched, so
        /// 10000 is ten seconds.
        /// </summary>
        private const uint MAX_GET_REC_DEVICE_WAIT_MILSEC = 10000;

        /// <summary>
        /// Zero while logged out. The panels read it for every call they make.
        /// </summary>
        public IntPtr loginID = IntPtr.Zero;

        /// <summary>
        /// All three panels are built once in the constructor with this form passed in; Logout
        /// clears only the two recording panels, not this one.
        /// </summary>
        private PTZPanel ptzPanel;
        private RecordingDataPanel recordingDataPanel;
        private RecordingGroupPanel recordingGroupPanel;

        public MainUI()
        {
            InitializeComponent();
            // Runs before any other SDK call, and its return code is only logged, so a failure
            // here does not stop the form from opening.
            int ret = PlatformSDK.Initial();
            EventLog.Write("PlatformSDK.Initial Ret = {0:X}", ret);

            // The panels only hide when closed, so one of each serves the whole session.
            ptzPanel = new PTZPanel(this);
            recordingDataPanel = new RecordingDataPanel(this);
            recordingGroupPanel = new RecordingGroupPanel(this);
        }

        /// <summary>
        /// Logout runs only while a handle is held, and the SDK is released last, after the logout
        /// has used it.
        /// </summary>
        private void MainUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (loginID != IntPtr.Zero)
            {
                Logout();
            }
            int ret = PlatformSDK.Release();
            EventLog.Write("PlatformSDK.Release Ret = {0:X}", ret);
        }

        /// <summary>
        /// Logs the result and shows it in the label, e.g. "Login Ret = 80700117".
        /// </summary>
        private void ShowResult(String text)
        {
            labelResult.Text = text;
            EventLog.Write(text);
        }

        #region Login

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            PlatformSDK.TLoginInfo loginInfo = new PlatformSDK.TLoginInfo();
            loginInfo.IP = textBoxServerIP.Text;
            loginInfo.userName = textBoxUserName.Text;
            loginInfo.password = textBoxPassword.Text;
            // int.Parse throws on text that is not a number, so the handler ends before any SDK
            // call is made.
            loginInfo.port = int.Parse(textBoxPort.Text);
            loginInfo.timeoutSeconds = LOGIN_TIMEOUT_SECONDS;
            // Returns once the config, event and query servers are logged in.
            loginInfo.blockLogin = true;
            loginInfo.heartBeatLostRetryTimes = 3;
            loginInfo.heartbeatPeriodSeconds = 5;
            loginInfo.VAST2WebSocketPort = 7768;
            loginInfo.useSSL = false;
            // loginID goes by reference so the SDK can write the new session handle into the
            // shared field; if nothing is written it stays zero.
            uint ret = PlatformSDK.Login(ref loginID, ref loginInfo);
            ShowResult(String.Format("Login Ret = {0:X}", ret));
        }

        private void Logout()
        {
            uint ret = PlatformSDK.Logout(ref loginID);
            // The recording panels are cleared after the logout call, whatever its result code.
            recordingDataPanel.ClearUI();
            recordingGroupPanel.ClearUI();
            ShowResult(String.Format("Logout Ret = {0:X}", ret));
        }

        private void buttonLogout_Click(object sender, EventArgs e)
        {
            Logout();
        }

        #endregion

        #region ViewCell

        /// <summary>
        /// The channel settings of the fields. The pickers show local time; the span is sent as UTC
        /// time_t seconds.
        /// </summary>
        private TCreateChannelInfo GetCreateChannelInfo()
        {
            TCreateChannelInfo info = new TCreateChannelInfo();
            info.serverIP = textBoxServerIP.Text;
            info.serverUserName = textBoxUserName.Text;
            info.serverPassword = textBoxPassword.Text;
            info.serverPort = int.Parse(textBoxPort.Text);
            info.cameraID = textBoxCameraID.Text;
            // short.Parse throws on non-numeric or out-of-range text, for example a stream index
            // of 40000, so no ViewCell is created.
            info.streamIndex = short.Parse(textBoxStreamIndex.Text);
            info.startTime = RecordingDataPanel.UtcDateTime2time_t(dateTimePickerStart.Value);
            // Nothing checks that the end comes after the start; both values go unchanged into
            // each channel and, for sync playback, into the group option.
            info.endTime = RecordingDataPanel.UtcDateTime2time_t(dateTimePickerEnd.Value);
            info.capVersion = PlatformSDK.ECapabilityVersion.VAST;
            info.useSSL = false;
            info.filePath = textBoxFilePath.Text;
            return info;
        }

        private void buttonLive_Click(object sender, EventArgs e)
        {
            TCreateChannelInfo info = GetCreateChannelInfo();
            ViewCell viewCell = new ViewCell();
            // Each click opens an independent ViewCell window, and this form keeps no reference to
            // it.
            viewCell.CreateLiveChannel(ref info);
            viewCell.Show();
        }

        private void buttonPlayback_Click(object sender, EventArgs e)
        {
            TCreateChannelInfo info = GetCreateChannelInfo();
            ViewCell viewCell = new ViewCell();
            viewCell.CreateNetFileChannel(ref info);
            viewCell.Show();
        }

        private void buttonRawPlayback_Click(object sender, EventArgs e)
        {
            TCreateChannelInfo info = GetCreateChannelInfo();
            ViewCell viewCell = new ViewCell();
            // Same settings as the playback button, but opened through the raw-data variant of the
            // net file channel.
            viewCell.CreateNetFileChannel_RawData(ref info);
            viewCell.Show();
        }

        /// <summary>
        /// One ViewCell per camera of the comma-separated list, all played in one group over the
        /// span of the pickers.
        /// </summary>
        private void buttonSyncPlayback_Click(object sender, EventArgs e)
        {
            TCreateChannelInfo info = GetCreateChannelInfo();
            List<ViewCell> viewCells = new List<ViewCell>();
            List<IntPtr> channels = new List<IntPtr>();
            // Split keeps empty entries, so "C1,,C2" or a trailing comma gives an empty camera ID
            // that still gets its own ViewCell; Trim removes the spaces in "C1, C2".
            foreach (String cameraID in textBoxSyncCameras.Text.Split(','))
            {
                // The same info struct is reused, and only cameraID changes before it is passed to
                // each new cell.
                info.cameraID = cameraID.Trim();
                ViewCell viewCell = new ViewCell();
                // Each channel handle is stored at the same index as its cell, so the loop below
                // can pair channels[i] with viewCells[i].
                channels.Add(viewCell.CreateSyncChannel(ref info));
                viewCells.Add(viewCell);
            }

            IntPtr syncGroup = IntPtr.Zero;
            // The group is created only after all channels exist. A failure is only logged, so the
            // inserts below still run with whatever handle came back.
            int ret = PlatformSDK.CreateSyncPlaybackGroup(ref syncGroup);
            EventLog.Write("PlatformSDK.CreateSyncPlaybackGroup Ret = {0:X}", ret);
            for (int i = 0; i < viewCells.Count; ++i)
            {
                ret = PlatformSDK.InsertChannelToGroup(syncGroup, channels[i]);
                EventLog.Write("PlatformSDK.InsertChannelToGroup Ret = {0:X}", ret);
                // The cell reconnects its channel inside this group when the channel stops.
                viewCells[i].syncGroupHandler = syncGroup;
            }

            PlatformSDK.TSDKSyncPlaybackOption option = new PlatformSDK.TSDKSyncPlaybackOption();
            // The span comes from the last info value, which carries the picker span shared by
            // every camera; timeKind UTC matches the UTC seconds built in GetCreateChannelInfo.
            option.startTime = info.startTime;
            option.endTime = info.endTime;
            // No status callback is registered, so group status is not reported back to this form.
            option.statusCB = null;
            option.statusContext = IntPtr.Zero;
            option.timeKind = PlatformSDK.ETimeKind.UTC;
            ret = PlatformSDK.StartSyncPlaybackGroup(syncGroup, ref option);
            EventLog.Write("PlatformSDK.StartSyncPlaybackGroup Ret = {0:X}", ret);

            // The windows are shown only after the group start has been requested.
            foreach (ViewCell viewCell in viewCells)
            {
                viewCell.Show();
            }
        }

        private void buttonLocalFile_Click(object sender, EventArgs e)
        {
            ViewCell viewCell = new ViewCell();
            // Plays the file at the path field; no server fields or login handle are used.
            viewCell.CreateLocalFileChannel(textBoxFilePath.Text);
            viewCell.Show();
        }

        #endregion

        #region Panels

        private void buttonPTZ_Click(object sender, EventArgs e)
        {
            ptzPanel.Show();
        }

        private void buttonRecordingData_Click(object sender, EventArgs e)
        {
            PlatformSDK.TDeviceListRequest request = new PlatformSDK.TDeviceListRequest();
            PlatformSDK.TRecordingDeviceList deviceList = new PlatformSDK.TRecordingDeviceList();
            request.timeoutMillisecond = MAX_GET_REC_DEVICE_WAIT_MILSEC;
            request.stationID = null;
            // The panel receives deviceList even when ret reports a failure, in which case it may
            // hold only the defaults of a new struct.
            int ret = PlatformSDK.GetRecordingDeviceList(loginID, ref request, ref deviceList);
            EventLog.Write("PlatformSDK.GetRecordingDeviceList Ret = {0:X}", ret);
            recordingDataPanel.SetRecordingDeviceList(ref deviceList);
            recordingDataPanel.Show();
        }

        private void buttonRecordingGroup_Click(object sender, EventArgs e)
        {
            // The group panel fetches its own list with the shared handle before it is shown.
            recordingGroupPanel.GetRecordingGroupList(loginID);
            recordingGroupPanel.Show();
        }

        #endregion

        #region PTZ

        /// <summary>
        /// The PTZ panel's buttons act on the camera and stream of the fields. The model is only
        /// logged.
        /// </summary>
        public void PTZCtrl(PlatformSDK.EPTZCommand cmd, PlatformSDK.EPTZType type, string model)
        {
            PlatformSDK.TPTZRequest request = new PlatformSDK.TPTZRequest();
            request.cameraID = textBoxCameraID.Text;
            // Channel 1 and speed 1 are fixed, so only camera, stream, type and command change
            // between calls.
            request.channelIndex = 1;
            // uint.Parse rejects negative text such as "-1" with OverflowException, while
            // short.Parse in GetCreateChannelInfo accepts it.
            request.streamIndex = uint.Parse(textBoxStreamIndex.Text);
            request.PTZType = type;
            request.command = cmd;
            request.speed = 1;
            int ret = PlatformSDK.PTZControl(loginID, ref request);
            EventLog.Write("PlatformSDK.PTZControl {0} ({1}, {2}) Ret = {3:X}", cmd, type, model, ret);
        }

        /// <summary>
        /// Shared by the continuous move and the stop so both address the same camera, channel and
        /// stream; the stop leaves speed, x and y at their defaults.
        /// </summary>
        private PlatformSDK.TContinuousPTZRequest GetContinuousPTZRequest()
        {
            PlatformSDK.TContinuousPTZRequest request = new PlatformSDK.TContinuousPTZRequest();
            request.cameraID = textBoxCameraID.Text;
            request.channelIndex = 1;
            request.streamIndex = uint.Parse(textBoxStreamIndex.Text);
            return request;
        }

        public void ContinuousPTZCtrl(int speed, int x, int y)
        {
            PlatformSDK.TContinuousPTZRequest request = GetContinuousPTZRequest();
            request.speed = speed;
            request.x = x;
            request.y = y;
            int ret = PlatformSDK.ContinuousPTZControl(loginID, ref request);
            EventLog.Write("PlatformSDK.ContinuousPTZControl Ret = {0:X}", ret);
        }

        public void StopPTZCtrl()
        {
            PlatformSDK.TContinuousPTZRequest request = GetContinuousPTZRequest();
            int ret = PlatformSDK.StopPTZControl(loginID, ref request);
            EventLog.Write("PlatformSDK.StopPTZControl Ret = {0:X}", ret);
        }

        public void PTZMoveToPreset(string presetName)
        {
            // StringToHGlobalAnsi allocates unmanaged ANSI copies that the garbage collector does
            // not free, so both are freed by hand once MoveToPreset returns.
            IntPtr cameraID = Marshal.StringToHGlobalAnsi(textBoxCameraID.Text);
            IntPtr name = Marshal.StringToHGlobalAnsi(presetName);
            uint ret = PlatformSDK.MoveToPreset(loginID, cameraID, name);
            Marshal.FreeHGlobal(name);
            Marshal.FreeHGlobal(cameraID);
            ShowResult(String.Format("MoveToPreset Ret = {0:X}", ret));
        }

        /// <summary>
        /// Shows the camera's preset names in the result label, e.g. "Presets: P1, P2".
        /// </summary>
        public void GetPTZPresetList()
        {
            IntPtr cameraID = Marshal.StringToHGlobalAnsi(textBoxCameraID.Text);
            PlatformSDK.TSDKPresetList presetList = new PlatformSDK.TSDKPresetList();
            // presetList is filled with dwPresetNum and ptPresetList, a pointer to that many
            // TSDKPreset structs laid out back to back.
            uint ret = PlatformSDK.GetPresetList(loginID, cameraID, ref presetList);
            // The camera string is not needed after the call; only presetList is read from here
            // on.
            Marshal.FreeHGlobal(cameraID);
            EventLog.Write("PlatformSDK.GetPresetList Ret = {0:X}", ret);

            List<String> names = new List<String>();
            // A zero count skips the loop and shows "Presets: " with nothing after it.
            for (uint i = 0; i < presetList.dwPresetNum; ++i)
            {
                // Entry i starts at the base address plus i times the marshaled size; with a
                // 64-byte struct, for example, entry 2 starts 128 bytes past ptPresetList. ToInt64
                // keeps this sum in 64 bits.
                PlatformSDK.TSDKPreset preset = (PlatformSDK.TSDKPreset)Marshal.PtrToStructure(
                    new IntPtr(presetList.ptPresetList.ToInt64() + Marshal.SizeOf(typeof(PlatformSDK.TSDKPreset)) * i),
                    typeof(PlatformSDK.TSDKPreset));
                names.Add(preset.szPresetName);
            }
            ShowResult("Presets: " + String.Join(", ", names));
        }

        #endregion
    }
}
