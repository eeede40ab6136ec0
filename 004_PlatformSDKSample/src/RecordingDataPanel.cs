/*
 * Shows recorded-video availability for cameras in a window that hides instead of closing.
 * SetRecordingDeviceList fills a tree of cameras under a Host node from an SDK device list.
 * Double-clicking a camera asks the SDK for the dates with recordings between the two date pickers
 * and adds them as child nodes; double-clicking a date asks for that day's recording intervals and
 * lists them in the grid. Each SDK result arrives as a count plus a pointer to a native array,
 * read one element at a time with Marshal.PtrToStructure. Nodes carry their kind in Name and the
 * camera's location ID in Tag, which the double-click handler branches on.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PlatformSDKSample
{
    public partial class RecordingDataPanel : Form
    {
        /// <summary>
        /// Subtracting this from a DateTime gives seconds since the Unix epoch; DateTime
        /// subtraction ignores Kind, so callers must pass a value that is already UTC.
        /// </summary>
        static readonly DateTime dateTime1970 = new DateTime(1970, 1, 1);// UTC, 1970/1/1 00:00:00
        /// <summary>
        /// 86400, added to a day's starting second to get the end of a one-day query.
        /// </summary>
        static readonly uint SECONDS_ONE_DAY = 24 * 60 * 60;
        MainUI mainUI;
        private const int MAX_GET_REC_DEVICE_WAIT_MILSEC = 10000; 
        /// <summary>
        /// Timeout sent to the SDK with both the date-list and the time-list requests.
        /// </summary>
        private const int MAX_GET_REC_DATE_WAIT_MILSEC = 5000;

        /// <summary>
        /// Stored in TreeNode.Name to mark a node's kind; the double-click handler compares Name
        /// against these.
        /// </summary>
        private static readonly string CAMERA_NODE = "CAMERA";
        private static readonly string DATE_NODE = "DATE";
        
        public RecordingDataPanel(MainUI pMainUI)
        {
            InitializeComponent();
            mainUI = pMainUI;
            // InitUI uses the designer's controls, so it has to run after InitializeComponent.
            InitUI();
        }

        /// <summary>
        /// Adds three grid columns; AddTimeIntervalInList fills them as the item text plus two sub
        /// items, in this order.
        /// </summary>
        private void InitUI()
        {

            FormClosing += new FormClosingEventHandler(RecordingPanel_FormClosing);
            timeIntervalWindow.Columns.Add("Index", 40, HorizontalAlignment.Left);
            timeIntervalWindow.Columns.Add("Start Time", 200, HorizontalAlignment.Left);
            timeIntervalWindow.Columns.Add("End Time", 200, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Empties both views; the nodes and rows are the only state this form keeps besides
        /// mainUI.
        /// </summary>
        public void ClearUI()
        {
            treeViewRecordingDevices.Nodes.Clear();
            timeIntervalWindow.Items.Clear();
        }

        /// <summary>
        /// Cancelling the close and hiding keeps the form and its tree alive, so the owner can show
        /// the same instance again.
        /// </summary>
        private void RecordingPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Converts to UTC first, then counts seconds since 1970, with the cast dropping any
        /// fraction. Example: local midnight of 2019/1/1 in a UTC+8 zone becomes 2018-12-31 16:00
        /// UTC, giving 1546272000.
        /// </summary>
        internal static UInt32 UtcDateTime2time_t(DateTime datetime)
        {
            TimeSpan ts = datetime.ToUniversalTime() - dateTime1970;
            return (UInt32)ts.TotalSeconds;
        }

        /// <summary>
        /// Drops the first two characters of a reference name, so "ABCam" gives "Cam"; a name
        /// shorter than two characters gives an empty string.
        /// </summary>
        private String getReferenceNameSafely(in String refName)
        {
            const int REF_NAME_PREFIX_LENGTH = 2;
            if (refName.Length >= REF_NAME_PREFIX_LENGTH) {
                return refName.Substring(REF_NAME_PREFIX_LENGTH);
            }
            return "";
        }

        /// <summary>
        /// Replaces the camera's children with one node per returned date; each date node copies
        /// the camera's Tag (its location ID) so a double-click on the date can query the same
        /// camera.
        /// </summary>
        public void SetRecordingDateList(TreeNode camera, ref PlatformSDK.TRecordingDateList dateList)
        {
            camera.Nodes.Clear();

            for (UInt32 dateIndex = 0; dateIndex < dateList.dateNum; ++dateIndex)
            {
                // Element i starts at the array base plus i times the marshalled struct size, e.g.
                // index 3 lies three struct sizes past dateList.dateList.
                PlatformSDK.TRecordingDate eachDate = 
                    (PlatformSDK.TRecordingDate)Marshal.PtrToStructure(new IntPtr(dateList.dateList.ToInt64() + (Marshal.SizeOf(typeof(PlatformSDK.TRecordingDate)) * dateIndex)), 
                        typeof(PlatformSDK.TRecordingDate));

                TreeNode dateNode = new TreeNode(eachDate.date);
                dateNode.Tag = camera.Tag;
                dateNode.Name = DATE_NODE;
                camera.Nodes.Add(dateNode);
            }
        }

        /// <summary>
        /// Builds a new Host root with one camera node per device; the root's Tag stays null, so
        /// double-clicking it does nothing. The old tree is cleared only after the new root is
        /// complete.
        /// </summary>
        public void SetRecordingDeviceList(ref PlatformSDK.TRecordingDeviceList deviceList)
        {
            TreeNode host = new TreeNode("Host");

            for (UInt32 deviceIndex = 0; deviceIndex < deviceList.deviceNum; ++deviceIndex)
            {
                PlatformSDK.TRecordingDeviceInfo deviceInfo =
                    (PlatformSDK.TRecordingDeviceInfo)Marshal.PtrToStructure(new IntPtr(deviceList.deviceList.ToInt64() + (Marshal.SizeOf(typeof(PlatformSDK.TRecordingDeviceInfo)) * deviceIndex)),
                        typeof(PlatformSDK.TRecordingDeviceInfo));

                // Node text is the device ID, a comma, and the reference name with its first two
                // characters dropped.
                TreeNode location = new TreeNode(deviceInfo.deviceID + ", " + getReferenceNameSafely(in deviceInfo.refName));
                // The location ID kept here is what the SDK date and time queries are sent.
                location.Tag = deviceInfo.locationID;
                location.Name = CAMERA_NODE;

                host.Nodes.Add(location);
            }
            treeViewRecordingDevices.Nodes.Clear();
            treeViewRecordingDevices.Nodes.Add(host);
        }
      
        /// <summary>
        /// Adds the time zone and daylight saving offsets to each raw second count before counting
        /// from the epoch, so the grid shows times shifted by those offsets; e.g. startSecond
        /// 1546300800 with a 28800 offset shows 2019-01-01 08:00:00.
        /// </summary>
        private void AddTimeIntervalInList(ref PlatformSDK.TRecordingTime timeInfo)
        {

            Int64 startUtcSec = timeInfo.tServerTime.startSecond
                              + timeInfo.tServerTime.startTimeZoneSecond
                              + timeInfo.tServerTime.startDayLightSavingSecond;
            Int64 endUtcSec = timeInfo.tServerTime.endSecond
                              + timeInfo.tServerTime.endTimeZoneSecond
                              + timeInfo.tServerTime.endDayLightSavingSecond;

            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(startUtcSec);
            DateTime endTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(endUtcSec);

            var item = new ListViewItem();
            // The index is 1-based and counts rows already present, so numbering restarts only
            // because SetRecordingTimeList clears the grid first.
            item.Text = (timeIntervalWindow.Items.Count+1).ToString();
            item.SubItems.Add(startTime.ToString("yyyy-MM-dd HH:mm:ss"));
            item.SubItems.Add(endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            timeIntervalWindow.Items.Add(item);
        }

        /// <summary>
        /// Clears the grid, then adds one row per native TRecordingTime in array order.
        /// </summary>
        private void SetRecordingTimeList(ref PlatformSDK.TRecordingTimeList recTimeList)
        {
            timeIntervalWindow.Items.Clear();
            for (UInt32 rdtIndex = 0; rdtIndex < recTimeList.timeNum; ++rdtIndex)
            {
                PlatformSDK.TRecordingTime timeInfo =
                    (PlatformSDK.TRecordingTime)Marshal.PtrToStructure(new IntPtr(recTimeList.timeList.ToInt64() + (Marshal.SizeOf(typeof(PlatformSDK.TRecordingTime)) * rdtIndex)),
                        typeof(PlatformSDK.TRecordingTime));
                AddTimeIntervalInList(ref timeInfo);
            }
        }

        /// <summary>
        /// Sends one location and a UTC second range with the fixed timeout, logs the return code
        /// in hex, and then shows the returned list whatever that code was.
        /// </summary>
        private void GetRecordingTimeList(String locationID, UInt32 utcStartTimeSeconds, UInt32 utcEndTimeSeconds)
        { 
            PlatformSDK.TRecordingTimeReqInfo reqInfo = new PlatformSDK.TRecordingTimeReqInfo();
            PlatformSDK.TRecordingTimeList recordingTimeList = new PlatformSDK.TRecordingTimeList();

            reqInfo.utcStartTimeSeconds = utcStartTimeSeconds;
            reqInfo.utcEndTimeSeconds = utcEndTimeSeconds;
            reqInfo.locationID = locationID;
            reqInfo.timeoutMillisecond = MAX_GET_REC_DATE_WAIT_MILSEC;

            IntPtr pinnedStationIDStringed = Marshal.StringToHGlobalAnsi(locationID);
            UInt32 ret = PlatformSDK.GetRecordingTimeList(mainUI.loginID, ref reqInfo, ref recordingTimeList);
            Console.WriteLine("PlatformSDK.GetRecordingTimeList Ret = {0:X}", ret);
            Marshal.FreeHGlobal(pinnedStationIDStringed);
            SetRecordingTimeList(ref recordingTimeList);
        }

        /// <summary>
        /// Turns the two date pickers into a UTC second range, asks the SDK which dates at the
        /// camera's location have recordings, and rebuilds the camera's date nodes from the result.
        /// </summary>
        private void GetRecordingDateList(TreeNode camera)
        {
            PlatformSDK.TRecordingDateReqInfo reqInfo = new PlatformSDK.TRecordingDateReqInfo();
            PlatformSDK.TRecordingDateList recordingDateList = new PlatformSDK.TRecordingDateList();
            
            // The pickers hold local midnights, so the range is shifted by the local UTC offset.
            UInt32 startTimestamp = UtcDateTime2time_t(recDataStartTime.Value);
            UInt32 endTimestamp = UtcDateTime2time_t(recDataEndTime.Value);

            reqInfo.locationID = (String)(camera.Tag);
            reqInfo.timeoutMillisecond = MAX_GET_REC_DATE_WAIT_MILSEC;
            reqInfo.utcStartTimeSeconds = startTimestamp;
            reqInfo.utcEndTimeSeconds = endTimestamp;
            IntPtr pinnedLocationIDStringed = Marshal.StringToHGlobalAnsi(reqInfo.locationID);
            UInt32 ret = PlatformSDK.GetRecordingDateList(mainUI.loginID, ref reqInfo, ref recordingDateList);
            Console.WriteLine("PlatformSDK.GetRecordingDateList Ret = {0:X}", ret);
            Marshal.FreeHGlobal(pinnedLocationIDStringed);
            SetRecordingDateList(camera, ref recordingDateList);
        }

        /// <summary>
        /// Nodes with a null Tag, such as the Host root, are ignored; camera nodes fetch dates, and
        /// date nodes fetch that day's intervals.
        /// </summary>
        private void treeViewRecordingDevices_NodeMouseDoubeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag == null)
                return;
            
            if (e.Node.Name == CAMERA_NODE)
            {
                GetRecordingDateList(e.Node);
                return;
            }

            if (e.Node.Name == DATE_NODE)
            {
                // The node text is split on '-' into year, month and day; a non-numeric part makes
                // int.Parse throw, and fewer than three parts make the indexing throw.
                int[] set = StringUtility.ToIntArray(e.Node.Text, '-');
                // Unlike UtcDateTime2time_t, the parsed date is used as UTC directly: "2019-01-02"
                // gives 1546387200, and the query runs to 1546473600.
                TimeSpan tempSpan = (new DateTime(set[0], set[1], set[2], 0, 0, 0, 0) - dateTime1970);
                
                uint startSecond = (UInt32)tempSpan.TotalSeconds;
                GetRecordingTimeList((String)(e.Node.Tag), startSecond, startSecond + SECONDS_ONE_DAY);
            }
        }
    }

    /// <summary>
    /// ToIntArray is an extension method, so it can also be called as text.ToIntArray('-').
    /// </summary>
    public static class StringUtility
    {
        public static int[] ToIntArray(this string value, char separator)
        {
            return Array.ConvertAll(value.Split(separator), s => int.Parse(s));
        }
    }
}
