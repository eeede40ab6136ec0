/*
 * Shows the server's recording groups in a tree and sends manual start or stop recording requests
 * for a chosen camera. GetRecordingGroupList stores the login handle and asks the SDK for every
 * group. SetRecordingGroupList copies each native group, path and device struct into three managed
 * lists while building Host, group, "Path"/"Camera" container and item nodes whose Tag is the
 * index into the matching list. Clicking a node fills the Name/Value grid from that list entry;
 * clicking a camera also records its group ID and device ID, which the Start and Stop buttons send
 * through SetManualRecording with the stored login handle, so GetRecordingGroupList has to run
 * before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PlatformSDKSample
{
    public partial class RecordingGroupPanel : Form
    {
        /// <summary>
        /// Stored in TreeNode.Name so the click handler can tell node kinds apart; the "Path" and
        /// "Camera" container nodes get neither a Name nor a Tag.
        /// </summary>
        private static readonly String GROUP_NODE = "GROUP";
        private static readonly String PATH_NODE = "PATH";
        private static readonly String CAMERA_NODE = "CAMERA";
        private const Int32 MAX_GET_REC_GROUP_WAIT_MILSEC = 10000;
        private const Int32 MAX_SET_MANUAL_REC_WAIT_MILSEC = 5000;
        private const Int32 ATTR_WINDOW_NAME_FIELD_WIDTH = 130;

        /// <summary>
        /// Managed copies of the native structs, filled by SetRecordingGroupList; node Tags are
        /// indices into these lists, so the lists must be cleared and refilled together with the
        /// tree.
        /// </summary>
        private List<PlatformSDK.TRecordingGroupDeviceInfo> deviceInfoList;
        private List<PlatformSDK.TRecordingGroupPathInfo> pathInfoList;
        private List<PlatformSDK.TRecordingGroup> groupInfoList;

        private MainUI mainUI;
        /// <summary>
        /// Set by GetRecordingGroupList and reused by SetManualRecording; it stays IntPtr.Zero
        /// until that first call.
        /// </summary>
        private IntPtr loginID;

        /// <summary>
        /// Group of the most recently clicked camera; 0 until any camera node is clicked.
        /// </summary>
        private UInt32 SelectedGroupID;

        public RecordingGroupPanel(MainUI pMainUI)
        {
            InitializeComponent();
            mainUI = pMainUI;
            deviceInfoList = new List<PlatformSDK.TRecordingGroupDeviceInfo>();
            pathInfoList = new List<PlatformSDK.TRecordingGroupPathInfo>();
            groupInfoList = new List<PlatformSDK.TRecordingGroup>();
            InitUI();
        }

        /// <summary>
        /// The Value column takes the rest of the grid width: with the designer width of 401 it
        /// gets 401 - 130 - 4 = 267 pixels. The width is read once here, so later resizing leaves
        /// the columns unchanged.
        /// </summary>
        private void InitUI()
        {
            FormClosing += new FormClosingEventHandler(RecordingGroupPanel_FormClosing);
            // The -X value ex: time field is the magic number to adjust window width automatically.
            int attributeValueTextBoxWidth = (recordingGroupAttributeWindow.Width - ATTR_WINDOW_NAME_FIELD_WIDTH - 4);
            recordingGroupAttributeWindow.Columns.Add("Name", ATTR_WINDOW_NAME_FIELD_WIDTH, HorizontalAlignment.Left);
            recordingGroupAttributeWindow.Columns.Add("Value", attributeValueTextBoxWidth, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Hiding instead of closing keeps this form, its tree and its three lists alive, so the
        /// same instance can be shown again.
        /// </summary>
        private void RecordingGroupPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Clears only the two views; the three lists keep their entries until the next
        /// SetRecordingGroupList.
        /// </summary>
        public void ClearUI()
        {
            treeViewRecordingGroupDevices.Nodes.Clear();
            recordingGroupAttributeWindow.Items.Clear();
        }

        private void RecordingPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Drops the first two characters of a reference name, so "ABCam" gives "Cam"; shorter
        /// names give an empty string.
        /// </summary>
        private String getReferenceNameSafely(in String refName)
        {
            const Int32 REF_NAME_PREFIX_LENGTH = 2;
            if (refName.Length >= REF_NAME_PREFIX_LENGTH) {
                return refName.Substring(REF_NAME_PREFIX_LENGTH);
            }
            return "";
        }

        /// <summary>
        /// Sends a null stationID with the request, logs the return code in hex, and shows the
        /// returned list whatever that code was.
        /// </summary>
        public void GetRecordingGroupList(IntPtr mainUILoginID)
        {
            loginID = mainUILoginID;
            PlatformSDK.TRecordingGroupReqInfo requestInfo = new PlatformSDK.TRecordingGroupReqInfo();
            PlatformSDK.TRecordingGroupList groupList = new PlatformSDK.TRecordingGroupList();
            requestInfo.timeoutMillisecond = MAX_GET_REC_GROUP_WAIT_MILSEC;
            requestInfo.stationID = null;
            Int32 ret;

            ret = PlatformSDK.GetRecordingGroup(loginID, ref requestInfo, ref groupList);
            Console.WriteLine("PlatformSDK.GetRecordingGroup Ret = {0:X}", ret);
            SetRecordingGroupList(ref groupList);
        }

        /// <summary>
        /// Clearing the tree and lists first makes each Tag, taken as the list Count just before
        /// Add, equal to that item's list index; e.g. the third path read across all groups gets
        /// Tag 2.
        /// </summary>
        public void SetRecordingGroupList(ref PlatformSDK.TRecordingGroupList groupList)
        {
            treeViewRecordingGroupDevices.Nodes.Clear();
            deviceInfoList.Clear();
            pathInfoList.Clear();
            groupInfoList.Clear();
            TreeNode host = new TreeNode("Host");
            for (UInt32 i = 0; i < groupList.groupNum; ++i)
            {
                // Element i lies at groupList.groupList plus i times the marshalled
                // TRecordingGroup size; each group's path and device arrays are read the same way
                // from its own pointers.
                PlatformSDK.TRecordingGroup group =
                    (PlatformSDK.TRecordingGroup)Marshal.PtrToStructure(
                        new IntPtr(groupList.groupList.ToInt64() + (Marshal.SizeOf(typeof(PlatformSDK.TRecordingGroup)) * i)),
                        typeof(PlatformSDK.TRecordingGroup));
                TreeNode groupNode = new TreeNode(group.groupName);
                groupNode.Tag = groupInfoList.Count();
                groupNode.Name = GROUP_NODE;
                host.Nodes.Add(groupNode);
                groupInfoList.Add(group);
                TreeNode pathNode = new TreeNode("Path");
                TreeNode cameraNode = new TreeNode("Camera");
                groupNode.Nodes.Add(pathNode);
                groupNode.Nodes.Add(cameraNode);
                for (UInt32 j = 0; j < group.pathNum; ++j)
                {
                    PlatformSDK.TRecordingGroupPathInfo groupPathInfo =
                        (PlatformSDK.TRecordingGroupPathInfo)Marshal.PtrToStructure(
                            new IntPtr(group.pathList.ToInt64() + (Marshal.SizeOf(typeof(PlatformSDK.TRecordingGroupPathInfo)) * j)),
                            typeof(PlatformSDK.TRecordingGroupPathInfo));

                    // Label shows the path followed by its reserved space in MB.
                    TreeNode eachPath = new TreeNode(groupPathInfo.path + " (" + groupPathInfo.reserveSpace.ToString() + " MB)");
                    eachPath.Tag = pathInfoList.Count();
                    eachPath.Name = PATH_NODE;
                    pathInfoList.Add(groupPathInfo);
                    pathNode.Nodes.Add(eachPath);
                }
                for (UInt32 j = 0; j < group.deviceNum; ++j)
                {
                    PlatformSDK.TRecordingGroupDeviceInfo groupDeviceInfo =
                        (PlatformSDK.TRecordingGroupDeviceInfo)Marshal.PtrToStructure(
                            new IntPtr(group.deviceList.ToInt64() + (Marshal.SizeOf(typeof(PlatformSDK.TRecordingGroupDeviceInfo)) * j)),
                            typeof(PlatformSDK.TRecordingGroupDeviceInfo));

                    // Label is the trimmed reference name followed by the device ID in
                    // parentheses.
                    TreeNode eachCamera = new TreeNode(getReferenceNameSafely(in groupDeviceInfo.refName) + " (" + groupDeviceInfo.deviceID + ")");
                    eachCamera.Tag = deviceInfoList.Count();
                    eachCamera.Name = CAMERA_NODE;
                    deviceInfoList.Add(groupDeviceInfo);
                    cameraNode.Nodes.Add(eachCamera);
                }
            }
            treeViewRecordingGroupDevices.Nodes.Clear();
            treeViewRecordingGroupDevices.Nodes.Add(host);
        }

        /// <summary>
        /// Host and the "Path"/"Camera" containers have a null Tag and are ignored; every other
        /// node's Tag is the index into the list that matches its Name.
        /// </summary>
        private void treeViewRecordingGroupDevices_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag == null)
                return;
            
            if (e.Node.Name == CAMERA_NODE)
            {
                // A camera node sits under the "Camera" container, which sits under its group
                // node, so Parent.Parent.Tag is the group's index in groupInfoList.
                SelectedGroupID = groupInfoList[((int)e.Node.Parent.Parent.Tag)].groupID;
                int deviceInfoListIndex = (int)e.Node.Tag;
                // The label also holds state: SetManualRecording reads the device ID back from its
                // Text.
                labelRecGroupSelectedDevice.Text = deviceInfoList[deviceInfoListIndex].deviceID;
                SetDeviceAttribute(deviceInfoListIndex);
                return;
            }
            
            if (e.Node.Name == PATH_NODE) {
                SetPathAttribute((int)e.Node.Tag);
                return;
            }
            
            if (e.Node.Name == GROUP_NODE)
            {
                SetGroupAttribute((int)e.Node.Tag);
            }
        }

        /// <summary>
        /// Adds one grid row, with the name as the item text and the value as its single sub item.
        /// </summary>
        private void AddAttributeItem(String name, String value)
        {
            var item = new ListViewItem();
            item.Text = name;
            item.SubItems.Add(value);
            recordingGroupAttributeWindow.Items.Add(item);
        }

        /// <summary>
        /// Replaces the grid rows with the selected camera's settings; numbers and booleans are
        /// shown through ToString.
        /// </summary>
        private void SetDeviceAttribute(int deviceInfoListIndex)
        {
            recordingGroupAttributeWindow.Items.Clear();
            var deviceInfo = deviceInfoList[deviceInfoListIndex];
            AddAttributeItem("Camera ID", deviceInfo.deviceID);
            AddAttributeItem("Camera Reference Name", getReferenceNameSafely(in deviceInfo.refName));
            AddAttributeItem("Location ID", deviceInfo.locationID);
            AddAttributeItem("Stream Index", deviceInfo.streamIndex.ToString());
            AddAttributeItem("Pre-event Seconds", deviceInfo.preEventSecond.ToString());
            AddAttributeItem("Post-event Seconds", deviceInfo.postEventSecond.ToString());
            AddAttributeItem("Enable Key Frame Only", deviceInfo.enableKeyFrameOnly.ToString());
            AddAttributeItem("Enable Seamless", deviceInfo.enableSeamless.ToString());
            AddAttributeItem("Enable TimeShift", deviceInfo.enableTimeShift.ToString());
        }

        /// <summary>
        /// Maps the path type to a label, using "Unknown" for any value not matched, and adds the
        /// host domain, username and password rows only when those strings are non-empty.
        /// </summary>
        private void SetPathAttribute(int pathInfoListIndex)
        {
            recordingGroupAttributeWindow.Items.Clear();
            var pathInfo = pathInfoList[pathInfoListIndex];
            String typeString = "Unknown";
            if (pathInfo.type == PlatformSDK.ERecordingPathType.local)
            {
                typeString = "Local";
            }
            else if (pathInfo.type == PlatformSDK.ERecordingPathType.networkDomain)
            {
                typeString = "Network Domain";
            }
            else if (pathInfo.type == PlatformSDK.ERecordingPathType.networkHost)
            {
                typeString = "Network Host";
            }
            AddAttributeItem("Path", pathInfo.path);
            AddAttributeItem("Type", typeString);
            AddAttributeItem("Reserve Space", pathInfo.reserveSpace.ToString() + " MB");
            AddAttributeItem("Status", (pathInfo.bConnected) ? "Connected" : "Disconnected");
            if (!String.IsNullOrEmpty(pathInfo.hostDomain))
            {
                AddAttributeItem("Host Domain", pathInfo.hostDomain);
            }
            if (!String.IsNullOrEmpty(pathInfo.hostUsername))
            {
                AddAttributeItem("Host Username", pathInfo.hostUsername);
            }
            if (!String.IsNullOrEmpty(pathInfo.hostPassword))
            {
                AddAttributeItem("Host Password", pathInfo.hostPassword);
            }
        }

        /// <summary>
        /// Replaces the grid rows with the group's name, ID and time-based cycle settings.
        /// </summary>
        private void SetGroupAttribute(int groupInfoListIndex)
        {
            recordingGroupAttributeWindow.Items.Clear();
            var groupInfo = groupInfoList[groupInfoListIndex];
            AddAttributeItem("Name", groupInfo.groupName);
            AddAttributeItem("ID", groupInfo.groupID.ToString());
            AddAttributeItem("Enable Time-based Cycle", groupInfo.enableTimeBaseCycle.ToString());
            AddAttributeItem("Reserve Cycle Time", groupInfo.reserveCycleMinute.ToString() + " Minutes");
        }

        /// <summary>
        /// Builds a one-device request; the device struct is copied into unmanaged memory because
        /// the request carries it by pointer, and fDeleteOld is false since the block is new. The
        /// finally frees the block even if the SDK call throws.
        /// </summary>
        private void SetManualRecording(PlatformSDK.EManualRecordingAction eAction)
        {
            PlatformSDK.TManualRecordingRequest request = new PlatformSDK.TManualRecordingRequest();
            PlatformSDK.TManualRecordingRequestDevice device = new PlatformSDK.TManualRecordingRequestDevice();
            // Before any camera is clicked, this is the label's blank designer text and the group
            // ID is 0.
            device.deviceID = labelRecGroupSelectedDevice.Text;
            device.groupID = SelectedGroupID;

            IntPtr pinnedDeviceStructure = Marshal.AllocHGlobal(Marshal.SizeOf((object)device));
            Marshal.StructureToPtr(device, pinnedDeviceStructure, false);

            request.eRecAction = eAction;
            request.deviceNum = 1;
            request.deviceList = pinnedDeviceStructure;
            request.timeoutMillisecond = MAX_SET_MANUAL_REC_WAIT_MILSEC;

            try
            {
                Int32 ret = PlatformSDK.SetManualRecording(loginID, ref request);
                Console.WriteLine("PlatformSDK.GetRecordingGroup Ret = {0:X}", ret);
            }
            finally
            {
                Marshal.FreeHGlobal(pinnedDeviceStructure);
            }
        }

        /// <summary>
        /// The Start and Stop buttons both go through SetManualRecording and differ only in the
        /// action they send.
        /// </summary>
        private void buttonManualRecording_Click(object sender, EventArgs e)
        {
            SetManualRecording(PlatformSDK.EManualRecordingAction.start);
        }

        private void buttonStopManualRecoding_Click(object sender, EventArgs e)
        {
            SetManualRecording(PlatformSDK.EManualRecordingAction.stop);
        }
    }
}
