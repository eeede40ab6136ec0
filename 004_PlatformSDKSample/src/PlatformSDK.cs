/*
 * Binds a native library for camera streaming, playback, PTZ control, recording and alarms to C#.
 * The Pack=4 structs, enums and size constants mirror the native types, and the extern methods
 * call exports of PlatformSDK.dll. A typical flow passes a request struct by reference and
 * receives a login or channel handle through a ref IntPtr. The caller then hands that handle by
 * value to later calls. List results are exposed as a pointer field plus a count and are read
 * element by element with Marshal.PtrToStructure. Streaming, alarm and status data arrive through
 * the Cdecl delegate types, whose instances must stay referenced while native code can call them.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace PlatformSDKSample
{
    /// <summary>
    /// Has no fields and no method bodies, so any state shared between calls sits behind the IntPtr
    /// handles the externs hand out. Callers keep the login handle from Login and each channel or
    /// group handle from a Create call, and pass them back to the calls that take hLoginID,
    /// hChannel or hPlaybackGroup.
    /// </summary>
    public static class PlatformSDK
    {
        //---------------------------------------------------------------------------------------------------------
        // BasicDefine.h
        //---------------------------------------------------------------------------------------------------------
        public const int MAX_DECODE_TYPE_LEN                = 15;
        /// <summary>
        /// Every ByValTStr field sized from one of these constants uses the constant plus one, so
        /// the field holds that many characters and the extra slot takes the terminating null. For
        /// example, MAX_USERNAME_LEN (64) gives a 65-slot buffer. The literal 41 used for many ID
        /// fields is numerically MAX_NODEUNIT_LEN + 1.
        /// </summary>
        public const int MAX_NODEUNIT_LEN                   = 40;
        public const int MAX_REFNAME_LEN                    = 194;
        public const int MAX_IPHOST_LEN                     = 128;
        public const int MAX_USERNAME_LEN                   = 64;
        public const int MAX_HEXPWD_LEN                     = 128;
        public const int MAX_MODEL_LEN                      = 128;
        /// <summary>
        /// Evaluates to 10 * 1024 * 1024 = 10,485,760.
        /// </summary>
        public const int MAX_TUNNEL_RESPONSE_LENGTH         = 10 * 1024 * 1024;
        public const int MAX_EVENT_TIME_LEN                 = 31;
        public const int MAX_EVENT_ARGS_LEN                 = 64;
        public const int MAX_ALARM_DESC_LEN                 = 1024;
        public const int MAX_DATE_LEN                       = 16;
        public const int MAX_LOC_NAME_LEN                   = 64;
        public const int MAX_REC_GROUP_NAME_LEN             = 96;
        /// <summary>
        /// Evaluates to 256 + 128 = 384, so TRecordingGroupPathInfo.path, sized at this plus one,
        /// takes up to 384 characters before the marshaler truncates.
        /// </summary>
        public const int MAX_REC_PATH_LEN                   = 256 + 128;
        public const int MAX_SUBSTATION_LAYER               = 7;
        /// <summary>
        /// Computed as 40 * 7 = 280, so the substationPath buffers in TExportFileInfo and
        /// TStreamInfo are 281 slots wide. Changing either input constant resizes both structs and
        /// shifts every field after substationPath.
        /// </summary>
        public const int MAX_SUBSTATION_PATH_LEN            = MAX_NODEUNIT_LEN * MAX_SUBSTATION_LAYER;
        public const int MAX_BOOKMARK_DESCRIPTION_LEN       = 1024;
        public const int MAX_VERSION_LEN                    = 16;
        public const int MAX_URL_LEN                        = 2048;
        public const int MAX_FIRMWARE_VERSION_LEN           = 32;
        /// <summary>
        /// Twelve characters fit six bytes written as bare hex digits; a form with separators, 17
        /// characters long, would be cut to its first 12 by the 13-slot buffer.
        /// </summary>
        public const int MAX_MAC_LEN                        = 12;
        public const int MAX_PRESET_NAME_LEN                = 40;
        public const int TUNNEL_CONNECT = 0;
        public const int TUNNEL_DISCONNECT = 1;


        //---------------------------------------------------------------------------------------------------------
        // PlatformSDK.h
        //---------------------------------------------------------------------------------------------------------
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_Initial", CharSet = CharSet.Unicode)]
        public static extern int Initial();
        /// <summary>
        /// Initial and Release return int, while Login, Logout and several query calls return uint.
        /// To compare an int result with the uint error constants below, cast it first: (uint)(-1)
        /// equals GENERAL_E_FAIL, 0xFFFFFFFF.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_Release", CharSet = CharSet.Unicode)]
        public static extern int Release();
        /// <summary>
        /// No CallingConvention is set on these imports, so they use the platform default, unlike
        /// the Cdecl callback delegates at the end. phLoginID goes by reference so the native side
        /// can write the session handle into the caller's variable. That IntPtr is what later calls
        /// take by value as hLoginID. TLoginInfo is copied in and, because it is ref, copied back
        /// out after the call.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_Login", CharSet = CharSet.Unicode)]
        public static extern uint Login(ref IntPtr phLoginID, ref TLoginInfo ptLoginOption);
        /// <summary>
        /// Takes the handle by reference, unlike the calls that use it, so the native side is free
        /// to change the caller's variable. Read the variable again after the call rather than
        /// assuming it still holds the old handle.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_Logout", CharSet = CharSet.Unicode)]
        public static extern uint Logout(ref IntPtr phLoginID);
        /// <summary>
        /// The DllImport CharSet governs only string parameters, and these calls take none. String
        /// fields inside the ref structs follow each struct's own layout settings. The response
        /// exposes pDeviceList and deviceNum, so the entries are read afterwards by stepping
        /// deviceNum times through native memory, Marshal.SizeOf of the element struct apart.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetDeviceList", CharSet = CharSet.Unicode)]
        public static extern int GetDeviceList(IntPtr hLoginID, ref TDeviceListRequest request, ref TDeviceListResponse response);
        /// <summary>
        /// Uses the same request as GetDeviceList but a different response. TDeviceInfo and
        /// TDeviceDetailInfo share only their first five fields (deviceType through port), so the
        /// element struct used to walk pDeviceList must match the call that filled it, or every
        /// later field is misread.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetDeviceListWithDetails", CharSet = CharSet.Unicode)]
        public static extern int GetDeviceListWithDetails(IntPtr hLoginID, ref TDeviceListRequest request, ref TDeviceDetailListResponse response);
        /// <summary>
        /// Declared unsafe because the count comes through an int*. The caller compiles with unsafe
        /// code, declares a local int, passes its address, and receives a list pointer in
        /// ppAlarmInfoList alongside it.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetAlarmInfoList", CharSet = CharSet.Unicode)]
        public static extern unsafe int GetAlarmInfoList(IntPtr hLoginID, ref IntPtr ppAlarmInfoList, int* pdwAlarmInfoNum);
        /// <summary>
        /// Follows the same pointer-plus-count pattern as GetAlarmInfoList. The request bounds the
        /// query by startTime, endTime and maxRecords, and the native side writes the result
        /// pointer into response and the record count into pdwQueryAlarmNum.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_QueryAlarm", CharSet = CharSet.Unicode)]
        public static extern unsafe int QueryAlarm(IntPtr hLoginID, ref TQueryAlarmRequest request, ref IntPtr response, int* pdwQueryAlarmNum);
        /// <summary>
        /// Same shape as QueryAlarm, but TQueryNVRLogRequest adds a logType field. Passing
        /// ENVRLogType.unknown (5) is a distinct value, not a wildcard declared here.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_QueryNVRLogList", CharSet = CharSet.Unicode)]
        public static extern unsafe int QueryNVRLogList(IntPtr hLoginID, ref TQueryNVRLogRequest request, ref IntPtr response, int* pdwQueryNVRLogNum);
        /// <summary>
        /// Returns uint rather than int and hands back the list through ppAbnormalEventInfoList and
        /// a count pointer. The entries can be deleted singly with DeleteAbnormalEvent or all at
        /// once with DeleteAllAbnormalEvent.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetLiveAbnormalEventList", CharSet = CharSet.Unicode)]
        public static extern unsafe uint GetLiveAbnormalEventList(IntPtr hLoginID, ref IntPtr ppAbnormalEventInfoList, int* pdwAbnormalEventInfoNum);
        /// <summary>
        /// TManualAlarmInfo embeds a fixed 1025-byte array, so the managed szUTF8Description must
        /// be allocated at exactly that length before the call. The marshaler rejects a by-value
        /// array whose length differs from SizeConst.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_TriggerAlarm", CharSet = CharSet.Unicode)]
        public static extern int TriggerAlarm(IntPtr hLoginID, ref TManualAlarmInfo alarmInfo);
        /// <summary>
        /// The message is an IntPtr, not a string, so no CharSet conversion happens. The caller
        /// allocates the unmanaged text in whatever encoding the native side expects, passes the
        /// pointer, and frees the buffer itself after the call.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_UpdateAlarm", CharSet = CharSet.Unicode)]
        public static extern int UpdateAlarm(IntPtr hLoginID, IntPtr pszMessage);
        /// <summary>
        /// The delegate is marshaled as a function pointer, but the marshaler does not keep the
        /// delegate object alive. Store it in a field for as long as notifications may arrive, or
        /// the garbage collector can reclaim it and the next callback fails. The callback signature
        /// carries a context parameter next to the alarm list and count.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_MonitorAlarmNotification", CharSet = CharSet.Unicode)]
        public static extern int MonitorAlarmNotification(IntPtr hLoginID, pfAlarmNotificationCallBack pfAlarmNotificationCB, IntPtr context);
        /// <summary>
        /// The callback receives an array pointer and statusNum. Each entry is read with the
        /// TDeviceStatusInfo layout by advancing Marshal.SizeOf(TDeviceStatusInfo) bytes per
        /// element.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_MonitorDeviceStatus", CharSet = CharSet.Unicode)]
        public static extern int MonitorDeviceStatus(IntPtr hLoginID, pfDeviceStatusCallBack statusCB, IntPtr context);
        /// <summary>
        /// The callback gets a single pointer and no separate context argument. TEventListInfo is
        /// the struct that carries pEventList, eventNum, the raw content and a context field
        /// together. Keep the delegate referenced while monitoring runs.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_MonitorEvent", CharSet = CharSet.Unicode)]
        public static extern int MonitorEvent(IntPtr hLoginID, pfEventCallBack eventCB, IntPtr context);
        /// <summary>
        /// deviceID is an unmanaged string pointer the caller allocates and frees. Index and value
        /// are signed ints here, while BlockedSetDO takes the same pair as uint and adds a timeout.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SetDO", CharSet = CharSet.Unicode)]
        public static extern int SetDO(IntPtr hLoginID, IntPtr deviceID, int index, int value);
        /// <summary>
        /// Addresses outputs by index and value only, with no device identifier, unlike SetDO.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SetNVRDO", CharSet = CharSet.Unicode)]
        public static extern int SetNVRDO(IntPtr hLoginID, int index, int value);
        /// <summary>
        /// camIDList is a raw int pointer, so the caller pins an int[] with a fixed block and
        /// passes its Length as camNum. The pointer must stay pinned for the whole call.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_ClosePopupWindow", CharSet = CharSet.Unicode)]
        public static extern unsafe int ClosePopupWindow(IntPtr hLoginID, int* camIDList, int camNum);
        /// <summary>
        /// The request carries pfSnapshotCB and context. Keep the delegate referenced until the
        /// snapshot callback has run, since the method may return before the image is delivered.
        /// timeoutSeconds and IFrameOnly travel inside the same struct.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetLiveSnapshot", CharSet = CharSet.Unicode)]
        public static extern int GetLiveSnapshot(IntPtr hLoginID, ref TLiveSnapshotRequest request);
        /// <summary>
        /// The time is split into timeSeconds and millisceondsOfTime. timeKind selects local or UTC
        /// and timeType selects recording or camera time. ETimeType numbers these in the opposite
        /// order to ETimeSource, so neither enum can be cast into the other.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetPlaybackSnapshot", CharSet = CharSet.Unicode)]
        public static extern int GetPlaybackSnapshot(IntPtr hLoginID, ref TPlaybackSnapshotRequest request);
        /// <summary>
        /// TBookmarkList exposes bookmarkList and bookmarkNum. Each TBookmark embeds four fixed
        /// character buffers, so the element stride is Marshal.SizeOf(TBookmark), not a pointer
        /// size.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetBookmarkList", CharSet = CharSet.Unicode)]
        public static extern int GetBookmarkList(IntPtr hLoginID, ref TBookmarkRequest request, ref TBookmarkList bookmarkList);
        /// <summary>
        /// TServerInfo is filled in place. Its capVersion uses ECapabilityVersion numbering, which
        /// differs from EStreamSource, so convert it by name rather than by cast when building a
        /// TStreamInfo.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetServerInfo", CharSet = CharSet.Unicode)]
        public static extern int GetServerInfo(IntPtr hLoginID, ref TServerInfo serverInfo);
        /// <summary>
        /// Returns the channel handle through phChannel. TStreamInfo carries six delegate fields;
        /// every delegate set there must stay referenced until the channel is deleted, because
        /// streaming callbacks can run at any time in between.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_CreateLiveChannel", CharSet = CharSet.Unicode)]
        public static extern int CreateLiveChannel(ref IntPtr phChannel, ref TStreamInfo streamInfo);
        /// <summary>
        /// Each Create call in this block pairs with a Delete call of the same family. Each Delete
        /// takes the handle by reference, so re-read the caller's variable afterwards.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_DeleteLiveChannel", CharSet = CharSet.Unicode)]
        public static extern int DeleteLiveChannel(ref IntPtr phChannel);
        /// <summary>
        /// Takes the same TStreamInfo as CreateLiveChannel. The startTime and endTime fields matter
        /// here, and playbackMode, playDirection and timeKind shape how the range is read.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_CreateNetFileChannel", CharSet = CharSet.Unicode)]
        public static extern int CreateNetFileChannel(ref IntPtr phChannel, ref TStreamInfo streamInfo);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_DeleteNetFileChannel", CharSet = CharSet.Unicode)]
        public static extern int DeleteNetFileChannel(ref IntPtr phChannel);
        /// <summary>
        /// TLocalFileInfo.filePath is a plain string field, so the marshaler makes a native copy
        /// that exists only for the duration of this call.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_CreateLocalFileChannel", CharSet = CharSet.Unicode)]
        public static extern int CreateLocalFileChannel(ref IntPtr phChannel, ref TLocalFileInfo localFileInfo);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_DeleteLocalFileChannel", CharSet = CharSet.Unicode)]
        public static extern int DeleteLocalFileChannel(ref IntPtr phChannel);
        /// <summary>
        /// TExportFileInfo carries a status callback and an info callback plus a context. Both
        /// delegates must outlive the export, not just this call.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_CreateExportMediaFileChannel", CharSet = CharSet.Unicode)]
        public static extern int CreateExportMediaFileChannel(ref IntPtr phChannel, ref TExportFileInfo exportFileInfo);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_DeleteExportMediaFileChannel", CharSet = CharSet.Unicode)]
        public static extern int DeleteExportMediaFileChannel(ref IntPtr phChannel);
        /// <summary>
        /// Both members of TChannelSnapshotInfo are IntPtr, so the caller allocates the directory
        /// and file name as unmanaged strings and frees them after the call returns.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SaveChannelSnapshot", CharSet = CharSet.Unicode)]
        public static extern int SaveChannelSnapshot(IntPtr hChannel, ref TChannelSnapshotInfo snapshotInfo);
        /// <summary>
        /// The struct is passed by reference, so the native side can write pBuffer, bufSize, height
        /// and width back into the caller's copy.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetChannelSnapshot", CharSet = CharSet.Unicode)]
        public static extern int GetChannelSnapshot(IntPtr hChannel, ref TSnapshotRawInfo snapshotRawInfo);
        /// <summary>
        /// Differs from GetChannelSnapshot only by the extra hWindow argument, which selects a
        /// window of the fisheye view.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetFisheyeChannelSnapshot", CharSet = CharSet.Unicode)]
        public static extern int GetFisheyeChannelSnapshot(IntPtr hChannel, IntPtr hWindow, ref TSnapshotRawInfo snapshotRawInfo);
        /// <summary>
        /// Start, Stop and Pause take the channel handle by value and report only an int status.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_StartChannel", CharSet = CharSet.Unicode)]
        public static extern int StartChannel(IntPtr hChannel);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_StopChannel", CharSet = CharSet.Unicode)]
        public static extern int StopChannel(IntPtr hChannel);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_PauseChannel", CharSet = CharSet.Unicode)]
        public static extern int PauseChannel(IntPtr hChannel);
        /// <summary>
        /// TPTZRequest holds one EPTZCommand with a speed. The continuous pair below uses
        /// TContinuousPTZRequest instead, which has speed plus x and y.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_PTZControl", CharSet = CharSet.Unicode)]
        public static extern int PTZControl(IntPtr hLoginID, ref TPTZRequest request);
        /// <summary>
        /// ContinuousPTZControl and StopPTZControl share the request type; stopping can reuse the
        /// same struct instance that started the motion.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_ContinuousPTZControl", CharSet = CharSet.Unicode)]
        public static extern int ContinuousPTZControl(IntPtr hLoginID, ref TContinuousPTZRequest request);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_StopPTZControl", CharSet = CharSet.Unicode)]
        public static extern int StopPTZControl(IntPtr hLoginID, ref TContinuousPTZRequest request);
        /// <summary>
        /// TStreamingDisplayInfo packs colours as ARGB in a uint. For example, 0xFF00FF00 is alpha
        /// 0xFF, red 0x00, green 0xFF, blue 0x00. Its bool members marshal as 4-byte values.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SetDisplayInfo", CharSet = CharSet.Unicode)]
        public static extern int SetDisplayInfo(IntPtr hChannel, ref TStreamingDisplayInfo displayInfo);
        /// <summary>
        /// Updates the range and direction of an existing channel through TPlaybackOption, so the
        /// seconds and the millisecond fields are read together.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_UpdatePlaybackOption", CharSet = CharSet.Unicode)]
        public static extern int UpdatePlaybackOption(IntPtr hChannel, ref TPlaybackOption option);
        /// <summary>
        /// The enum goes by value as its uint: forward is 0 and backward is 1.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_UpdatePlaybackDirection", CharSet = CharSet.Unicode)]
        public static extern int UpdatePlaybackDirection(IntPtr hChannel, EPlayDirection playDirection);
        /// <summary>
        /// Speed is a 32-bit float passed by value.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_ChangeSpeed", CharSet = CharSet.Unicode)]
        public static extern int ChangeSpeed(IntPtr hChannel, float speed);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_NextFrame", CharSet = CharSet.Unicode)]
        public static extern int NextFrame(IntPtr hChannel);
        /// <summary>
        /// Reuses TDeviceListRequest but fills TRecordingDeviceList, whose entries use the
        /// TRecordingDeviceInfo layout with three fixed buffers.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetRecordingDeviceList", CharSet = CharSet.Unicode)]
        public static extern int GetRecordingDeviceList(IntPtr hLoginID, ref TDeviceListRequest request, ref TRecordingDeviceList deviceList);
        /// <summary>
        /// Returns uint. In TRecordingDateList the count field comes before the pointer, the
        /// reverse of most other list structs here, so positional initialisation must follow that
        /// order.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetRecordingDateList", CharSet = CharSet.Unicode)]
        public static extern uint GetRecordingDateList(IntPtr hLoginID, ref TRecordingDateReqInfo request, ref TRecordingDateList dateList);
        /// <summary>
        /// TRecordingTimeList entries follow the TRecordingTime layout, which is 64 bytes because
        /// it embeds two 32-byte TTimeInterval values.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetRecordingTimeList", CharSet = CharSet.Unicode)]
        public static extern uint GetRecordingTimeList(IntPtr hLoginID, ref TRecordingTimeReqInfo request, ref TRecordingTimeList timeList);
        /// <summary>
        /// The enum goes by reference, so a 4-byte value is written back. EFisheyeMountType has
        /// implicit numbering from unknown = 0 to nonFisheyeCamera = 4.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetFisheyeMountType", CharSet = CharSet.Unicode)]
        public static extern int GetFisheyeMountType(IntPtr hChannel, ref EFisheyeMountType eType);
        /// <summary>
        /// TMouseEvent is four 4-byte fields, 16 bytes. Only the eventType value distinguishes a
        /// click from a move or a wheel turn.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SetFisheyeMouseEvent", CharSet = CharSet.Unicode)]
        public static extern int SetFisheyeMouseEvent(IntPtr hChannel, ref TMouseEvent mouseEvent);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SetFisheyeDisplayMode", CharSet = CharSet.Unicode)]
        public static extern int SetFisheyeDisplayMode(IntPtr hChannel, EFisheyeDisplayMode eMode);
        /// <summary>
        /// Writes a second handle into hAvSyncChannel. This handle is separate from hChannel.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetAvSynchronizerChannelHandle", CharSet = CharSet.Unicode)]
        public static extern int GetAvSynchronizerChannelHandle(IntPtr hChannel, ref IntPtr hAvSyncChannel);
        /// <summary>
        /// The result is two levels deep. TRecordingGroupList points to TRecordingGroup entries,
        /// and each of those holds its own pathList/pathNum and deviceList/deviceNum pairs to walk
        /// with TRecordingGroupPathInfo and TRecordingGroupDeviceInfo.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetRecordingGroup", CharSet = CharSet.Unicode)]
        public static extern int GetRecordingGroup(IntPtr hChannel, ref TRecordingGroupReqInfo request, ref TRecordingGroupList recGroupList);
        /// <summary>
        /// The managed name differs from the export name PlatformSDK_ManualRecording. The request's
        /// deviceList is an IntPtr, so the caller builds the array by hand: allocate deviceNum *
        /// Marshal.SizeOf(TManualRecordingRequestDevice) bytes, then StructureToPtr each entry.
        /// Because each entry has a string field, call Marshal.DestroyStructure on each entry
        /// before freeing the block.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_ManualRecording", CharSet = CharSet.Unicode)]
        public static extern int SetManualRecording(IntPtr hChannel, ref TManualRecordingRequest request);
        /// <summary>
        /// The managed name differs from the export name PlatformSDK_SystemShutdown. The request's
        /// substationPath is a plain string copied only for the call.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SystemShutdown", CharSet = CharSet.Unicode)]
        public static extern int SetSystemShutdown(IntPtr hLoginID, ref TSystemShutdownReqInfo reqInfo);
        /// <summary>
        /// Unlike SetDO, index, value and the timeout are uint.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_BlockedSetDO", CharSet = CharSet.Unicode)]
        public static extern int BlockedSetDO(IntPtr hLoginID, IntPtr deviceID, uint index, uint value, uint timeoutMilSec);
        /// <summary>
        /// EServerType goes by value as a uint: configServer 0, eventServer 1, queryServer 2.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_Relogin", CharSet = CharSet.Unicode)]
        public static extern int Relogin(IntPtr hLoginID, EServerType serverType);
        /// <summary>
        /// The request has a 4-byte bool getAllCameraStatus and a plain string cameraID. The
        /// result's statusList and statusNum are read afterwards like the other pointer-and-count
        /// lists.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetCameraStatus", CharSet = CharSet.Unicode)]
        public static extern int GetCameraStatus(IntPtr hLoginID, ref TGetCameraStatusReqInfo request, ref TCameraStatusList statusList);
        /// <summary>
        /// Request and response are both ref structs. The response exposes content and contentLen,
        /// so Marshal.Copy of contentLen bytes from content gives the reply bytes without assuming
        /// a terminator.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_BlockedSendRequest", CharSet = CharSet.Unicode)]
        public static extern int BlockedSendRequest(IntPtr hLoginID, ref TBlockedRequestInfo request, ref TBlockedResponseInfo response);
        /// <summary>
        /// commandName is a plain string whose native copy lives only during the call. The callback
        /// reports an ESDKRequestStatus with each response, so the handler can tell timeout and
        /// terminate from data. Keep the delegate referenced until it stops being called.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_NonBlockedSendRequest", CharSet = CharSet.Unicode)]
        public static extern int NonBlockedSendRequest(IntPtr hLoginID, ref TNonBlockedRequestInfo request);
        /// <summary>
        /// Needs no login handle. URL is a 2049-slot inline buffer, while POSTData and header are
        /// pointer-marshaled strings whose length fields the caller sets separately; nothing ties
        /// them to the string lengths.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SendHttpRequest", CharSet = CharSet.Unicode)]
        public static extern int SendHttpRequest(ref THttpRequest request);
        /// <summary>
        /// A bool parameter marshals as a 4-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_AudioOn", CharSet = CharSet.Unicode)]
        public static extern int AudioOn(IntPtr hChannel, bool bOn);
        /// <summary>
        /// Creates a group handle that channels join with InsertChannelToGroup. The Sync calls then
        /// act on the whole group, and DeleteSyncPlaybackGroup takes the handle by reference.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_CreateSyncPlaybackGroup", CharSet = CharSet.Unicode)]
        public static extern int CreateSyncPlaybackGroup(ref IntPtr hPlaybackGroup);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_DeleteSyncPlaybackGroup", CharSet = CharSet.Unicode)]
        public static extern int DeleteSyncPlaybackGroup(ref IntPtr hPlaybackGroup);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_InsertChannelToGroup", CharSet = CharSet.Unicode)]
        public static extern int InsertChannelToGroup(IntPtr hPlaybackGroup, IntPtr hChannel);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_RemoveChannelFromGroup", CharSet = CharSet.Unicode)]
        public static extern int RemoveChannelFromGroup(IntPtr hPlaybackGroup, IntPtr hChannel);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SyncPause", CharSet = CharSet.Unicode)]
        public static extern int SyncPause(IntPtr hPlaybackGroup);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SyncResume", CharSet = CharSet.Unicode)]
        public static extern int SyncResume(IntPtr hPlaybackGroup);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SyncNextFrame", CharSet = CharSet.Unicode)]
        public static extern int SyncNextFrame(IntPtr hPlaybackGroup);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_SetSyncSpeed", CharSet = CharSet.Unicode)]
        public static extern int SetSyncSpeed(IntPtr hPlaybackGroup, float speed);
        /// <summary>
        /// TSDKChannelList is a count and a pointer. The caller allocates the native array that
        /// ptChannelList points to, fills it, and releases it after the call.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_UpdateSyncPlaybackOption", CharSet = CharSet.Unicode)]
        public static extern int UpdateSyncPlaybackOption(IntPtr hPlaybackGroup, ref TSDKChannelList channelList, ref TPlaybackOption option);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_ReconnectSyncPlaybackChannel", CharSet = CharSet.Unicode)]
        public static extern int ReconnectSyncPlaybackChannel(IntPtr hPlaybackGroup, IntPtr hChannel, ref TPlaybackOption option);
        /// <summary>
        /// Changes speed and passes TPlaybackOption in the same call, applied to the channels named
        /// in channelList.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_ChangeSyncSpeed", CharSet = CharSet.Unicode)]
        public static extern int ChangeSyncSpeed(IntPtr hPlaybackGroup, ref TSDKChannelList channelList, float speed, ref TPlaybackOption option);
        /// <summary>
        /// The parameter names a group handle. TSDKSyncPlaybackOption carries statusCB and
        /// statusContext, so that delegate must stay referenced while the group plays.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_StartSyncPlaybackGroup", CharSet = CharSet.Unicode)]
        public static extern int StartSyncPlaybackGroup(IntPtr hAvSyncPlaybackGroup, ref TSDKSyncPlaybackOption option);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_StopSyncPlaybackGroup", CharSet = CharSet.Unicode)]
        public static extern int StopSyncPlaybackGroup(IntPtr hAvSyncPlaybackGroup);
        /// <summary>
        /// eventID is an unmanaged string pointer, allocated and freed by the caller.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_DeleteAbnormalEvent", CharSet = CharSet.Unicode)]
        public static extern uint DeleteAbnormalEvent(IntPtr hLoginID, IntPtr eventID);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_DeleteAllAbnormalEvent", CharSet = CharSet.Unicode)]
        public static extern uint DeleteAllAbnormalEvent(IntPtr hLoginID);
        /// <summary>
        /// TSDKPresetList is count then pointer, and each TSDKPreset is one 41-slot buffer.
        /// MoveToPreset takes the name as an IntPtr, so a name read from szPresetName must be
        /// converted to an unmanaged string before it is passed back.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_GetPresetList", CharSet = CharSet.Unicode)]
        public static extern uint GetPresetList(IntPtr hLoginID, IntPtr camID, ref TSDKPresetList presetList);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_MoveToPreset", CharSet = CharSet.Unicode)]
        public static extern uint MoveToPreset(IntPtr hLoginID, IntPtr camID, IntPtr presetName);
        /// <summary>
        /// TDigitalZoomInfo orders its fields top, bottom, left, right, not left, top, right,
        /// bottom, so fill it by field name.
        /// </summary>
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_StartDigitalZoom", CharSet = CharSet.Unicode)]
        public static extern int StartDigitalZoom(IntPtr hChannel, ref TDigitalZoomInfo digitalZoomInfo);
        [DllImport("PlatformSDK.dll", EntryPoint = "PlatformSDK_StopDigitalZoom", CharSet = CharSet.Unicode)]
        public static extern int StopDigitalZoom(IntPtr hChannel);


        //---------------------------------------------------------------------------------------------------------
        // PlatformSDKDef.h
        //--------------------------------------------------------------------------------------------------------- 
        public static readonly uint GENERAL_E_FAIL                                                      = unchecked((uint)(-1));
        /// <summary>
        /// These are static readonly, not const, so they cannot be case labels in a switch; compare
        /// them with if statements. With the high bit set, 0x80000001 returned from an int-typed
        /// import reads as -2147483647, so cast to uint before comparing.
        /// </summary>
        public static readonly uint GENERAL_E_VNDP_INVALID_HANDLE                                       = 0x80000001;
        public static readonly uint GENERAL_E_VNDP_OUT_OF_MEMORY                                        = 0x80000002;
        public static readonly uint GENERAL_E_VNDP_INVALID_ARG                                          = 0x80000003;
        public static readonly uint GENERAL_E_VNDP_NOT_IMPLEMENT                                        = 0x80000004;
        public static readonly uint GENERAL_E_VNDP_INVALID_VERSION                                      = 0x80000005;
        /// <summary>
        /// Masking any code in this second group with 0xFFFFFF00 gives 0x80700100, while the
        /// general codes above give 0x80000000. A caller can use that mask to tell connection
        /// errors from general ones.
        /// </summary>
        public static readonly uint SERVER_CONNECTION_E_VNDP_TUNNEL_NOT_STARTUP                        = 0x80700101;
        public static readonly uint SERVER_CONNECTION_E_VNDP_TUNNEL_NOT_EXIST                           = 0x80700102;
        public static readonly uint SERVER_CONNECTION_E_VNDP_TUNNEL_ALREADY_EXIST                      = 0x80700103;
        public static readonly uint SERVER_CONNECTION_E_VNDP_TUNNEL_CREATE_FAIL                        = 0x80700104;
        public static readonly uint SERVER_CONNECTION_E_VNDP_TUNNEL_SEND_MESSAGE_FAIL                  = 0x80700108;
        public static readonly uint SERVER_CONNECTION_E_EVENT_SERVER_NOT_LOGIN                         = 0x80700111;
        public static readonly uint SERVER_CONNECTION_E_QUERY_SERVER_NOT_LOGIN                         = 0x80700112;
        public static readonly uint SERVER_CONNECTION_E_CONFIG_SERVER_NOT_LOGIN                        = 0x80700115;
        public static readonly uint SERVER_CONNECTION_E_LOGIN_WITH_EMPTY_USERNAME                      = 0x80700116;
        public static readonly uint SERVER_CONNECTION_E_LOGIN_WITH_EMPTY_PASSWORD                      = 0x80700117;
        /// <summary>
        /// CMS is 2 here but 1 in EStreamSource, and NVR has no counterpart there.
        /// TServerInfo.capVersion and TStreamInfo.capVersion use this numbering.
        /// </summary>
        public enum ECapabilityVersion: uint
        {
            VAST                        = 0,
            NVR                         = 1,
            CMS                         = 2,
            unknown                     = 3
        };

        /// <summary>
        /// Has the same four 4-byte fields in the same order as TDeviceRecordingStatusInfo, 16
        /// bytes in all, so either layout reads the same memory identically.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct DeviceRecordingStatusInfo
        {
            public  ERecordingState     deviceRecordingState;
            public  ERecordingState     groupRecordingState;
            public  uint                groupID;
            public  ESeamlessState      seamlessState;
        };
        /// <summary>
        /// Shared by TDeviceStatusInfo.connectionStatus and TServerStatusInfo.status. Value 0,
        /// unchanged, is distinct from connected, 1.
        /// </summary>
        public enum EConnectionStatus: uint
        {
            unchanged                   = 0,
            connected                   = 1,
            disconnected                = 2,
            receiveHeartBeat            = 3,
            heartBeatLost               = 4,
            heartBeatLostRetry          = 5
        };

        /// <summary>
        /// Zero is unknown, so a zero-initialised struct reports an unknown device type rather than
        /// a camera.
        /// </summary>
        public enum EDeviceType: uint
        {
            unknown                     = 0,
            camera                      = 1,
            externalDevice              = 2,
            station                     = 3,
            cmsStation                  = 4
        };
        /// <summary>
        /// TEventInfo.eventType holds one of these. Numbering runs contiguously from 0 to 10.
        /// </summary>
        public enum EEventType: uint
        {
            unknown                     = 0,
            DI                          = 1,
            DO                          = 2,
            motion                      = 3,
            PIR                         = 4,
            tampering                   = 5,
            videoLoss                   = 6,
            fanStatus                   = 7,
            storageConn                 = 8,
            storageCap                  = 9,
            storageVoid                 = 10,
        };

        /// <summary>
        /// Values run contiguously from 0 to 14 and go by value to SetFisheyeDisplayMode. mode_None
        /// is 0, the value a default-initialised field holds.
        /// </summary>
        public enum EFisheyeDisplayMode: uint
        {
            mode_None                   = 0,
            mode_1O                     = 1,
            mode_1O_Unstretched         = 2,
            mode_1R                     = 3,
            mode_1P                     = 4,
            mode_2P_Unstretched         = 5,
            mode_2P                     = 6,
            mode_1P2R                   = 7,
            mode_1O3R                   = 8,
            mode_4R                     = 9,
            mode_4R_Interfered          = 10,
            mode_1P3R                   = 11,
            mode_1O8R                   = 12,
            mode_1P3R_TopPanorama       = 13,
            mode_1P2R_TopPanorama       = 14,
        };
        /// <summary>
        /// No explicit values: unknown is 0, wall 1, ceiling 2, floor 3 and nonFisheyeCamera 4.
        /// Inserting a member shifts every later number.
        /// </summary>
        public enum EFisheyeMountType: uint
        {
            unknown,
            wall,
            ceiling,
            floor,
            nonFisheyeCamera,
        };
        /// <summary>
        /// Selected per local file through TLocalFileInfo.hardwareAcceleration. Zero means none.
        /// </summary>
        public enum EHardwareAcceleration: uint
        {
            none                        = 0,
            Nvidia_CUDA                 = 1,
            Microsoft_DXVA2             = 2,
            Intel_QuickSync             = 3,
        };
        /// <summary>
        /// THttpRequest.method holds this value; GET is 0, so a default request uses GET.
        /// </summary>
        public enum EHttpMethod: uint
        {
            GET                         = 0,
            POST                        = 1
        };
        /// <summary>
        /// TManualRecordingRequest.eRecAction holds this value: start is 0 and stop is 1.
        /// </summary>
        public enum EManualRecordingAction: uint
        {
            start                       = 0,
            stop                        = 1,
        };
        /// <summary>
        /// TExportFileInfo.mediaType chooses the container: e3gp is 0 and eAVI is 1.
        /// </summary>
        public enum EMediaType: uint
        {
            e3gp                        = 0,
            eAVI                        = 1
        };
        /// <summary>
        /// TMouseEvent.eventType. The three double-click values (6 to 8) are separate codes, not a
        /// combination of down and up.
        /// </summary>
        public enum EMouseEventType: uint
        {
            leftDown                    = 0,
            leftUp                      = 1,
            middleDown                  = 2,
            middleUp                    = 3,
            rightDown                   = 4,
            rightUp                     = 5,
            leftDoubleClick             = 6,
            middleDoubleClick           = 7,
            rightDoubleClick            = 8,
            move                        = 9,
            dragging                    = 10,
            wheelRotation               = 11,
        };
        /// <summary>
        /// Used by TQueryNVRLogRequest.logType. unknown is the last value, 5, not 0 as in several
        /// other enums here.
        /// </summary>
        public enum ENVRLogType: uint
        {
            system                      = 0,
            recording                   = 1,
            user                        = 2,
            error                       = 3,
            abnormalEvent               = 4,
            unknown                     = 5,
        };
        /// <summary>
        /// Values 0 to 21 go through TPTZRequest.command. Directions, focus, zoom, iris and home
        /// actions share one numbering.
        /// </summary>
        public enum EPTZCommand: uint
        {
            right                       = 0,
            left                        = 1,
            up                          = 2,
            down                        = 3,
            home                        = 4,
            leftUp                      = 5,
            rightUp                     = 6,
            leftDown                    = 7,
            rightDown                   = 8,
            focusAuto                   = 9,
            focusNear                   = 10,
            focusFar                    = 11,
            zoomIn                      = 12,
            zoomOut                     = 13,
            startPan                    = 14,
            startPatrol                 = 15,
            stopPan                     = 16,
            irisAuto                    = 17,
            irisOpen                    = 18,
            irisClose                   = 19,
            setHome                     = 20,
            defaultHome                 = 21,
        };
        /// <summary>
        /// TPTZRequest.PTZType: physicalPTZ 0, ePTZ 1.
        /// </summary>
        public enum EPTZType: uint
        {
            physicalPTZ                 = 0,
            ePTZ                        = 1,
        };
        public enum EPlayDirection: uint
        {
            forward                     = 0,
            backward                    = 1,
        };
        /// <summary>
        /// TStreamInfo.playbackMode. normal is 0, so a default-initialised TStreamInfo requests
        /// normal playback.
        /// </summary>
        public enum EPlaybackMode: uint
        {
            normal                      = 0,
            download                    = 1,
            synchronous                 = 2,
        };
        /// <summary>
        /// No explicit values: RGB24 is 0, RGB32 1, YUV 2. TStreamInfo.rawDataFormat pairs this
        /// with pfRawDataCB.
        /// </summary>
        public enum ERawDataFormat: uint
        {
            RGB24,
            RGB32,
            YUV,
        };
        /// <summary>
        /// TRecordingGroupPathInfo.type. For networkDomain and networkHost, the hostDomain,
        /// hostUsername and hostPassword buffers sit in the same struct.
        /// </summary>
        public enum ERecordingPathType: uint
        {
            unknown                     = 0,
            local                       = 1,
            networkDomain               = 2,
            networkHost                 = 3,
        };
        /// <summary>
        /// Not to be confused with ERecordingStatus below: here 0 is none, there 0 is stop.
        /// TDeviceRecordingStatusInfo uses this enum for both device and group state.
        /// </summary>
        public enum ERecordingState: uint
        {
            none                        = 0,
            scheduled                   = 1,
            manual                      = 2,
            byEvent                     = 3,
            continuous                  = 4,
            unknown                     = 5,
        };
        /// <summary>
        /// TDeviceStatusInfo.recordingStatus uses this enum; unchanged is 2, so 0 and 1 report a
        /// real stop or start.
        /// </summary>
        public enum ERecordingStatus: uint
        {
            stop                        = 0,
            start                       = 1,
            unchanged                   = 2,     
        };
        /// <summary>
        /// Passed to pfNonBlockedRequestCallBack. responsePart (3) and responseComplete (4) are
        /// distinct, and none is 0.
        /// </summary>
        public enum ESDKRequestStatus: uint
        {
            none                        = 0,
            timeout                     = 1,
            terminate                   = 2,
            responsePart                = 3,
            responseComplete            = 4,
        };
        /// <summary>
        /// Stored in TDeviceRecordingStatusInfo.seamlessState.
        /// </summary>
        public enum ESeamlessState: uint
        {
            notRecovering               = 0,
            recoveringMedia             = 1,
            recoveringEvent             = 2,
        };
        public enum EServerType: uint
        {
            configServer                = 0,
            eventServer                 = 1,
            queryServer                 = 2,
        };
        /// <summary>
        /// Video codecs occupy 0 to 5 and audio codecs 6 to 14, followed by iva, metx and metj at
        /// 15 to 17. A value below 6 therefore names a video codec and 6 to 14 an audio codec.
        /// unknown is 18.
        /// </summary>
        public enum EStreamCodecType: uint
        {
            video_JPEG                  = 0,
            video_H263                  = 1,
            video_MP4                   = 2,
            video_H264                  = 3,
            video_H265                  = 4,
            video_Dummy                 = 5,

            audio_G7221                 = 6,
            audio_G729A                 = 7,
            audio_AAC                   = 8,
            audio_GAMR                  = 9,
            audio_SAMR                  = 10,
            audio_G711                  = 11,
            audio_G711A                 = 12,
            audio_G726                  = 13, 
            audio_Dummy                 = 14,
            iva                         = 15,
            metx                        = 16,
            metj                        = 17,
            unknown                     = 18
        };
        /// <summary>
        /// TStreamInfo.streamInitStatus. play is 0, so a default channel starts playing.
        /// </summary>
        public enum EStreamInitStatus: uint
        {
            play                        = 0,
            pause                       = 1,
        };
        /// <summary>
        /// TStreamInfo.streamMode; retrieveOneSnapshot is 1.
        /// </summary>
        public enum EStreamMode: uint
        {
            normalStream                = 0,
            retrieveOneSnapshot         = 1,
        };
        /// <summary>
        /// EStreamSource numbers CMS as 1, unlike ECapabilityVersion, which uses 2.
        /// </summary>
        public enum EStreamSource: uint
        {
            VAST                        = 0,
            CMS                         = 1
        };
        /// <summary>
        /// Reported through TStreamStatusInfo.status. Only ok is 0; exportFinish (5) and
        /// exportError (11) sit among the stream errors.
        /// </summary>
        public enum EStreamStatus: uint
        {
            ok                          = 0,
            timeout                     = 1,
            otherError                  = 2,
            stopped                     = 3,
            authFailed                  = 4,
            exportFinish                = 5,
            badRequest                  = 6,
            maxConnections              = 7,
            clientForbidden             = 8,
            cameraUnreachable           = 9,
            byePacket                   = 10,
            exportError                 = 11,
            reconnecting                = 12,
        };
        /// <summary>
        /// TSystemShutdownReqInfo.eAction: shutdown 0, reboot 1.
        /// </summary>
        public enum ESystemShutdownAction: uint
        {
            shutdown                    = 0,
            reboot                      = 1
        };
        /// <summary>
        /// Used by TPlaybackSnapshotRequest, TSDKSyncPlaybackOption, TStreamInfo and
        /// TStreamingDisplayInfo; local is 0.
        /// </summary>
        public enum ETimeKind: uint
        {
            local                       = 0,
            UTC                         = 1,
        };
        /// <summary>
        /// ETimeSource and ETimeType name the same two choices in opposite order: here cameraTime
        /// is 0, in ETimeType recordingTime is 0. Casting between them swaps the meaning.
        /// </summary>
        public enum ETimeSource: uint
        {
            cameraTime                  = 0,
            recordingTime               = 1,
        };
        public enum ETimeType: uint
        {
            recordingTime               = 0,
            cameraTime                  = 1,
        };
        /// <summary>
        /// TStreamInfo.decodeType holds this value.
        /// </summary>
        public enum EVideoDecodeType : uint                                   ///< 解码类型定义
        {
            JPEG                        = 0,
            BMP24                       = 1,
            BMP32                       = 2,
            YUV                         = 3,
            YV12                        = 4,
        };
        /// <summary>
        /// TStreamInfo.videoDisplayMode; fillViewCell is 0.
        /// </summary>
        public enum EVideoDisplayMode: uint
        {
            fillViewCell                = 0,
            keepAspectRatio             = 1,
        };
        /// <summary>
        /// Pack=sizeof(uint) caps field alignment at 4 bytes. On a 64-bit process this struct is 8
        /// + 4 = 12 bytes, not the 16 natural alignment would give, and on 32-bit it is 8. Copy
        /// contentLen bytes from content with Marshal.Copy to get the payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TAbnormalEventInfo
        {
	        public IntPtr			content;
	        public uint				contentLen;
        };
        /// <summary>
        /// alarmName is an inline 195-slot buffer. The bool enabled marshals as 4 bytes, so it does
        /// not shrink the element stride.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TAlarmInfo
        {
            public  int             ID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REFNAME_LEN + 1)]
            public  string          alarmName;
            public  IntPtr          content;
            public  uint            contentLen;
	        public  bool            enabled;
        };
        /// <summary>
        /// A pointer and length only. The bytes are copied out with Marshal.Copy, since nothing
        /// here fixes their encoding or a terminator.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TAlarmNotification 
        {
            public  IntPtr          content;
            public  uint            contentLen;
        };
        /// <summary>
        /// commandName is pointer-marshaled and lives only during the call. commandBody is an
        /// IntPtr the caller allocates and frees.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TBlockedRequestInfo
        {
	        public EServerType      serverType;
            public string           commandName;
            public IntPtr           commandBody;
            public uint 	        timeoutMillisecond;
        };
        /// <summary>
        /// Read contentLen bytes from content.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TBlockedResponseInfo
        {
            public IntPtr           content;
            public uint             contentLen;
        };
        /// <summary>
        /// The four fields are inline buffers of 41, 41, 1025 and 65 slots, which makes this one of
        /// the larger element types walked through TBookmarkList.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TBookmark
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string           bookmarkID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string           cameraID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_BOOKMARK_DESCRIPTION_LEN + 1)]
            public string           describe;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_USERNAME_LEN + 1)]
            public string           creator;
        };
        /// <summary>
        /// Pointer first, then count, unlike TRecordingDateList and TSDKPresetList.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TBookmarkList
        {
            public IntPtr           bookmarkList;
            public uint             bookmarkNum;
        };
        /// <summary>
        /// Carries only a timeout, counted in seconds, unlike the request structs that use
        /// milliseconds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TBookmarkRequest
        {
	        public uint 		    dwTimeoutSeconds;
        };
        /// <summary>
        /// Filled by GetCameraStatus; walk statusNum entries from statusList.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TCameraStatusList
        {
            public IntPtr           statusList;
            public uint             statusNum;
        };
        /// <summary>
        /// Both fields are IntPtr rather than string, so the caller owns the unmanaged strings they
        /// point to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TChannelSnapshotInfo
        {
            public IntPtr           pszOutputDir;
            public IntPtr           pszFileName;
        };
        /// <summary>
        /// speed, x and y are signed ints, so negative values pass through unchanged.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TContinuousPTZRequest
        {
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
	        public string		    cameraID;
	        public uint             channelIndex;
	        public uint             streamIndex;
	        public int			    speed;
	        // 以下为移动变焦
	        public int			    x; 
	        public int			    y; 
        };
        /// <summary>
        /// Shares its first five fields with TDeviceInfo and diverges after port. The bool
        /// supportPTZ marshals as 4 bytes, next to the int fisheyeCapability and ptzCapability
        /// flags.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDeviceDetailInfo
        {
            public  EDeviceType     deviceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public  string          deviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REFNAME_LEN + 1)]
            public  string          refName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPHOST_LEN + 1)]
            public  string          IP;
            public  uint            port;
            public  int			    DINum;
            public  int			    DONum;            
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_FIRMWARE_VERSION_LEN + 1)]
            public  string          firmwareVersion;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_MAC_LEN + 1)]
	        public  string          mac;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_MODEL_LEN + 1)]
	        public  string          modelName;
	        public  int			    fisheyeCapability;
	        public  int			    ptzCapability;
	        public  int 		    streamNum;
            public  bool            supportPTZ;
        };
        /// <summary>
        /// The same two fields as TDeviceListResponse, kept as a separate type so the element
        /// layout matches the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDeviceDetailListResponse
        {
	        public IntPtr			pDeviceList;
	        public int			    deviceNum;
        };
        /// <summary>
        /// Carries userName and a password buffer sized by MAX_HEXPWD_LEN.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDeviceInfo
        {
            public  EDeviceType     deviceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public  string          deviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REFNAME_LEN + 1)]
            public  string          refName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPHOST_LEN + 1)]
            public  string          IP;
            public  uint            port;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_USERNAME_LEN + 1)]
	        public  string          userName;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_HEXPWD_LEN + 1)]
	        public  string          password;
	        public  int			    channelIndex;
	        public  int			    DINum;
	        public  int			    DONum;
        };
        /// <summary>
        /// stationID is a plain string, so its native copy exists only during the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDeviceListRequest
        {
            public  uint            timeoutMillisecond;
	        public string		    stationID;
        };
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDeviceListResponse
        {
	        public IntPtr			pDeviceList;
	        public int			    deviceNum;
        };
        /// <summary>
        /// Four 4-byte fields, 16 bytes. TDeviceStatusInfo.recordingStatusInfo is an IntPtr and
        /// must be dereferenced separately to read a record of this shape.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDeviceRecordingStatusInfo
        {
            public  ERecordingState deviceRecordingState;
            public  ERecordingState groupRecordingState;
            public  uint            groupID;
            public  ESeamlessState  seamlessState;
        };
        /// <summary>
        /// recordingStatusInfo is a pointer, not an embedded struct, so reading it takes a second
        /// PtrToStructure call. The bool init takes 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDeviceStatusInfo
        {
            public  EDeviceType     deviceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public  string          deviceID;
            public  EConnectionStatus connectionStatus;
            public  IntPtr          recordingStatusInfo;
            public	bool            init;
	        public	ERecordingStatus recordingStatus;
        };
        /// <summary>
        /// Four ints, 16 bytes, blittable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TDigitalZoomInfo
        {
            public  int             top;
            public  int             bottom;
            public  int             left;
            public  int             right;
        };
        /// <summary>
        /// init and trigger are single bytes. Pack=4 then inserts two padding bytes so index starts
        /// on a 4-byte boundary.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TEventInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public  string          deviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_EVENT_TIME_LEN + 1)]
            public  string	        time;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_EVENT_ARGS_LEN + 1)]
            public  string	        args;
            public  EDeviceType     deviceType;
            public  EEventType      eventType;
            public  byte	        init;
            public  byte 	        trigger;
            public  int		        index;
        };
        /// <summary>
        /// The parsed list (pEventList, eventNum) and the raw bytes (rawContent, rawContentLen)
        /// arrive together with a context. This struct is the only place the event callback finds a
        /// context.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TEventListInfo
        {
            public  IntPtr          pEventList;
            public  uint            eventNum;
            public  IntPtr          rawContent;
            public  uint            rawContentLen;
            public  IntPtr          context;
        };
        /// <summary>
        /// streamIndex is a short, so two padding bytes precede startTime. exportDir and
        /// exportFilename are pointer-marshaled strings. pfExportStatusCB and pfExportInfoCB are
        /// delegate fields that must outlive the export.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TExportFileInfo
        {
	        // 媒体格式
            public  EMediaType      mediaType;
            // 服务器信息
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPHOST_LEN + 1)]
            public  string          serverIP;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_USERNAME_LEN + 1)]
            public  string          serverUserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_HEXPWD_LEN + 1)]
            public  string          serverPassword;
            public  int             serverPort;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_SUBSTATION_PATH_LEN + 1)]
            public  string          substationPath;
            // 通道信息
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public  string          cameraID;
            public  short           streamIndex;
            public  int             startTime;
            public  int             endTime;
            // context
            public  IntPtr          context;
            // 导出选项
            public  string          exportDir;
            public  string          exportFilename;
            public  pfStreamStatusCallBack pfExportStatusCB;
            public  pfExportInfoCallBack pfExportInfoCB;
            public  bool            useSSL;
            public  int             rateLimit;
        };
        /// <summary>
        /// exportingProgress is an int inside a struct reached through pfExportInfoCallBack's
        /// single pointer argument.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TExportStreamInfo
        {
	        public IntPtr			hChannel;
	        public IntPtr			context;
	        public int			    exportingProgress;
        };
        /// <summary>
        /// The bool getAllCameraStatus comes first and marshals as 4 bytes; the cameraID string
        /// follows as a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TGetCameraStatusReqInfo
        {
	        public bool             getAllCameraStatus;
	        public string           cameraID;
            public uint             timeoutMillisecond;
        };
        /// <summary>
        /// URL takes up to 2048 characters inline. POSTDataLen and headerLen are set by the caller
        /// and are not computed from the strings. The callback and context make the request
        /// asynchronous, so keep the delegate referenced until it has fired.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct THttpRequest
        {
	        public EHttpMethod      method;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_URL_LEN + 1)]
	        public string           URL;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_USERNAME_LEN + 1)]
	        public string           userName;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_HEXPWD_LEN + 1)]
	        public string           password;
            public string           POSTData;
	        public uint			    POSTDataLen;
	        public string           header;
            public uint			    headerLen;
            public uint			    timeoutSeconds;
            public pfHttpRequestCallBack callback;
	        public IntPtr           context;
        };

        /// <summary>
        /// width and height travel with the request; IFrameOnly is a 4-byte bool. The delegate must
        /// stay referenced until the snapshot arrives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TLiveSnapshotRequest
        {
            // 摄像机ID
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string           cameraID;
            public uint             channelIndex;
            public uint             streamIndex;
            public uint             width;
            public uint             height;
            public uint             timeoutSeconds;
            public bool             IFrameOnly;
            [MarshalAs (UnmanagedType.FunctionPtr)]
            public pfSnapshotCallBack pfSnapshotCB;
            public IntPtr           context;
        };

        /// <summary>
        /// hDisplayWindow is a native window handle, and filePath is copied only for the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TLocalFileInfo
        {
	        public IntPtr  hDisplayWindow;
	        public string  filePath;
            public EHardwareAcceleration hardwareAcceleration;
        };
        
        /// <summary>
        /// Has no StructLayout attribute, so it takes C#'s default sequential layout with natural
        /// packing. Unlike the Pack=4 structs, its IntPtr and delegate fields align to their own
        /// size on 64-bit. The pfMessCB delegate must stay referenced for the whole session.
        /// </summary>
        [Serializable]
        public struct TLoginInfo
        {
            // 服务器IP
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPHOST_LEN + 1)]
            public string           IP;
            // 服务器用户名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_USERNAME_LEN + 1)] 
            public string           userName;
            // 服务器密码
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst =  MAX_HEXPWD_LEN + 1)]
            public string           password;
            // 远程监控服务器端口
            public int              port;
            // 消息回调函数
            [MarshalAs (UnmanagedType.FunctionPtr)]
            public pfMessCallBack   pfMessCB;
            /// <summary>
            /// Opaque value for the caller's own use; the login calls never inspect it on the
            /// managed side.
            /// </summary>
            public IntPtr           context;
            // 会话超时时间
            public uint             timeoutSeconds;
            /// <summary>
            /// Marshals as a 4-byte bool, as does useSSL below.
            /// </summary>
            public bool             blockLogin;
            //心跳丢失重试次数(0, 3)
            public uint             heartBeatLostRetryTimes;             
            //心跳包发送周期(秒)
            public uint             heartbeatPeriodSeconds;
            /// <summary>
            /// A separate port from port above, set independently.
            /// </summary>
            public uint             VAST2WebSocketPort;
            public bool             useSSL;
        };
        /// <summary>
        /// The array must be exactly 1025 bytes for marshaling. UTF-8 text up to 1024 bytes plus a
        /// terminating zero fits, and 1024 equals MAX_ALARM_DESC_LEN.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TManualAlarmInfo
        {
            public int                            ID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1025)]
            public byte[]                    szUTF8Description;
        };
        /// <summary>
        /// deviceList points to a caller-built native array of deviceNum entries. Each entry holds
        /// a string pointer, so the memory needs DestroyStructure per entry before the block is
        /// freed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TManualRecordingRequest
        {
            public EManualRecordingAction eRecAction;   
            public uint				timeoutMillisecond;  
            public IntPtr			deviceList;   
            public uint			deviceNum;
        };
        /// <summary>
        /// deviceID is pointer-marshaled, so each entry written with StructureToPtr allocates a
        /// native string that must be released afterwards.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TManualRecordingRequestDevice
        {
            public string			deviceID;    
            public uint 			groupID;
        };
        /// <summary>
        /// x, y and wheelRotation are signed ints, so negative wheel values pass through.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TMouseEvent
        {
            public  EMouseEventType eventType;  
            public  int		        x;              
            public  int		        y;              
            public  int		        wheelRotation;  
        };
        /// <summary>
        /// No timeout field, unlike TBlockedRequestInfo. The callback decides completion, and both
        /// the delegate and any commandBody buffer must outlive it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TNonBlockedRequestInfo
        {
	        public EServerType      serverType;
	        public string           commandName;
	        public IntPtr			commandBody;
            [MarshalAs (UnmanagedType.FunctionPtr)]
            public pfNonBlockedRequestCallBack callback;
	        public IntPtr			context;
        }
        /// <summary>
        /// speed is a signed int and goes with command; channelIndex and streamIndex pick the
        /// camera stream.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TPTZRequest
        {
            // 摄像机ID
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string           cameraID;
            public uint             channelIndex;
            public uint             streamIndex;
            public EPTZType         PTZType;
            public EPTZCommand      command;
            public int              speed;
        };
        /// <summary>
        /// Seconds and milliseconds sit in separate fields for both ends of the range. 20 bytes,
        /// blittable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TPlaybackOption
        {
	        public uint             startTime;          // 回放开始时间(utc格式)
	        public uint			    endTime;            // 回放结束时间(utc格式)
	        public EPlayDirection   ePlayDirection;     // 播放方向
            public uint             startTimeMilisec;
            public uint             endTimeMilisec;
        };
        /// <summary>
        /// IFrameOnly is a 4-byte bool. pfSnapshotCB and context return the image, so the delegate
        /// must outlive the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TPlaybackSnapshotRequest
        {
	        public uint             timeSeconds;
            public uint             millisceondsOfTime;
            // 摄像机ID
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string           cameraID;
            public uint             width;
            public uint             height;
            public uint             timeoutSeconds;
            public ETimeKind        timeKind;
            public ETimeType        timeType;
            public bool             IFrameOnly;
            [MarshalAs (UnmanagedType.FunctionPtr)]
            public pfSnapshotCallBack pfSnapshotCB;
            public IntPtr           context;
        };
        /// <summary>
        /// Three uints, 12 bytes, blittable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TQueryAlarmRequest
        {
	        public uint             startTime;
	        public uint             endTime;
	        public uint			    maxRecords;
        };
        /// <summary>
        /// Read contentLength bytes from content with Marshal.Copy.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TQueryAlarmResponse
        {
            public IntPtr           content;
            public uint             contentLength;
        };
        /// <summary>
        /// Four 4-byte fields, 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TQueryNVRLogRequest
        {
            public uint             startTime;
            public uint             endTime;
            public uint             maxRecords;
            public ENVRLogType      logType;
        };
        /// <summary>
        /// Same two-field shape as TQueryAlarmResponse, with the same pointer-plus-length reading.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TQueryNVRLogResponse
        {
            public IntPtr           content;
            public uint             contentLength;
        };
        /// <summary>
        /// date is an inline 17-slot buffer, followed by a signed int offset in seconds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingDate
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATE_LEN + 1)]
            public  string          date;
	        public  int			    dayLightSavingSecond;
        };
        /// <summary>
        /// Count before pointer, the opposite order to most list structs here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingDateList
        {
            public uint             dateNum;
            public IntPtr			dateList;
        };
        /// <summary>
        /// locationID is 65 slots, the same width as TRecordingDeviceInfo.locationID, so a value
        /// read from a recording device entry fits back into this request without truncation.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingDateReqInfo
        {
            public uint             timeoutMillisecond;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LOC_NAME_LEN + 1)]
            public string           locationID;
            public uint             utcStartTimeSeconds;
            public uint             utcEndTimeSeconds;
        };
        /// <summary>
        /// Three inline buffers of 41, 195 and 65 slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingDeviceInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public  string          deviceID;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REFNAME_LEN + 1)]
	        public  string          refName;
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LOC_NAME_LEN + 1)]
	        public  string          locationID;
        };
        /// <summary>
        /// Walk deviceNum entries of TRecordingDeviceInfo from deviceList.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingDeviceList
        {
            public  IntPtr          deviceList;
            public  uint            deviceNum;
        };
        /// <summary>
        /// Holds two nested pointer-plus-count lists, paths and devices, which need their own walk
        /// per group. The bool enableTimeBaseCycle marshals as 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingGroup
        {
            public  uint            groupID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REC_GROUP_NAME_LEN + 1)]
            public  string          groupName;
            public  IntPtr          pathList;
            public  uint            pathNum;
            public  IntPtr          deviceList;
            public  uint            deviceNum;
            public	bool            enableTimeBaseCycle;		
            public	uint 		    reserveCycleMinute;
        };
        /// <summary>
        /// Its three bools are each 4 bytes when marshaled, adding 12 bytes after the three uint
        /// fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingGroupDeviceInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public  string          deviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REFNAME_LEN + 1)]
            public  string          refName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LOC_NAME_LEN + 1)]
            public  string          locationID;
            public  uint            streamIndex;
            public  uint            preEventSecond;
            public  uint            postEventSecond;
            public  bool            enableTimeShift;
            public  bool            enableSeamless;
            public  bool            enableKeyFrameOnly;
        };
        /// <summary>
        /// Walk groupNum entries of TRecordingGroup from groupList.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingGroupList
        {
            public IntPtr           groupList;
            public uint             groupNum;
        };
        /// <summary>
        /// Stores hostDomain, hostUsername and hostPassword inline alongside the path.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingGroupPathInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REC_PATH_LEN + 1)]
            public  string          path;
            public  bool            bConnected;
            public  uint 		    reserveSpace;
            public  ERecordingPathType type;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPHOST_LEN + 1)]
            public  string          hostDomain;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_USERNAME_LEN + 1)]
            public  string          hostUsername;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_HEXPWD_LEN + 1)]
            public  string          hostPassword;
        };
        /// <summary>
        /// stationID is pointer-marshaled and valid only during GetRecordingGroup.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingGroupReqInfo
        {
            public uint             timeoutMillisecond;
            public string 	        stationID;
        };
        /// <summary>
        /// Embeds two TTimeInterval values, 32 bytes each, for 64 bytes per entry; the server
        /// interval comes first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingTime
        {	
	        public TTimeInterval    tServerTime;	
	        public TTimeInterval    tCameraTime;
        };
        /// <summary>
        /// Walk timeNum entries, 64 bytes apart, from timeList.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingTimeList
        {
            public  IntPtr          timeList;
            public  uint            timeNum;
        };

        /// <summary>
        /// Identical fields to TRecordingDateReqInfo, declared separately for GetRecordingTimeList.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TRecordingTimeReqInfo
        {
            public uint             timeoutMillisecond;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LOC_NAME_LEN + 1)]
            public  string          locationID;
            public  uint            utcStartTimeSeconds;
            public  uint            utcEndTimeSeconds;
        };
        /// <summary>
        /// The caller builds the native array that ptChannelList points to, sized by dwChannelNum.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TSDKChannelList
        {
	        public uint 			dwChannelNum;
	        public IntPtr			ptChannelList;
        };
        /// <summary>
        /// A single 41-slot buffer, so an entry name holds up to 40 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TSDKPreset
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PRESET_NAME_LEN + 1)]
            public string           szPresetName;
        };
        /// <summary>
        /// dwPresetNum precedes the pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TSDKPresetList
        {
	        public uint 			dwPresetNum;
	        public IntPtr			ptPresetList;
        };

        /// <summary>
        /// statusCB takes only a context argument, and statusContext supplies it. The delegate must
        /// stay referenced while the group runs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TSDKSyncPlaybackOption
        {
	        public uint			    startTime;	                 // 回放开始时间(utc格式)
	        public uint 			endTime;	                 // 回放结束时间(utc格式)
            [MarshalAs (UnmanagedType.FunctionPtr)]
            public  pfSyncStatusCallback statusCB;      // 异步/同步状态回调
	        public  IntPtr			statusContext;	
	        public  ETimeKind		timeKind;	
            public  uint			startTimeMilSec;
            public  uint			endTimeMilSec;
        };

        /// <summary>
        /// capVersion follows ECapabilityVersion numbering, where CMS is 2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TServerInfo
        {
	        // 站点ID
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
	        public  string		    stationID;
	        // 站点名称
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REFNAME_LEN + 1)]
	        public  string          refName;
	        // 站点IP
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPHOST_LEN + 1)]
	        public  string          IP;
	        // 版本
	        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_VERSION_LEN + 1)]
	        public  string	        version;
	        // HTTP端口
	        public  uint			HTTPPort;
	        // HTTPS端口
	        public  uint			HTTPSPort;
	        // RTSP端口
	        public  uint			RTSPPort;
	        // HTTP端口(VCA协议专用端口)
	        public  uint			VCAHTTPSPort;
	        // 使能网页访问
	        public  bool			enableWebAccess;
            /// <summary>
            /// The only non-string, non-port member; it tells the caller which capability numbering
            /// applies.
            /// </summary>
            public  ECapabilityVersion capVersion;
        };
        /// <summary>
        /// Carries hLoginID and context, so one handler shared by several sessions can tell them
        /// apart.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TServerStatusInfo
        {
            public  IntPtr          hLoginID;
            public  EServerType     serverType;
            public  EConnectionStatus status;
            public  IntPtr          context;
        };
        /// <summary>
        /// Copy imageSize bytes from image with Marshal.Copy inside the callback to keep the
        /// picture.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TSnapshotCallbackInfo
        {
	        // 图像地址
            public  IntPtr          image;
            // 图像大小
            public  int             imageSize;
            // callback信息
            public  IntPtr          context;
        };
        /// <summary>
        /// 16 bytes on 64-bit under Pack=4 (8 + 3 * 4), 12 on 32-bit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TSnapshotRawInfo
        {
            public IntPtr           pBuffer;
            public int              bufSize;
            public int              height;
            public int              width;
        };
        /// <summary>
        /// Local and UTC frame times each split into seconds and milliseconds. dummyPacket is a
        /// 4-byte bool at the end.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TStreamDataInfo
        {
            // 通道句柄
            public IntPtr           hChannel;
            // 图像参数
            public int              width;
            /// <summary>
            /// frameSize and bitRate sit after codecType; context comes between the local and UTC
            /// time pairs, so positional reads must follow this order.
            /// </summary>
            public int              height;
            public uint      frameLocalTimeSecond;
            public uint      frameLocalTimeMilSec;
            public IntPtr           context;
            public uint      frameUTCTimeSecond;
            public uint      frameUTCTimeMilSec;
            // 编码类型
            public EStreamCodecType  codecType;
            public uint             bitRate;
            public uint             frameSize;
            public bool             dummyPacket; // 虚拟报文
        };
        /// <summary>
        /// streamIndex is a short, so two padding bytes follow before startTime. The six delegate
        /// fields become function pointers; each assigned delegate must stay referenced until the
        /// channel is deleted.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TStreamInfo
        {
            // 服务器信息
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPHOST_LEN + 1)]
            public  string          serverIP;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_USERNAME_LEN + 1)]
            public  string          serverUserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_HEXPWD_LEN + 1)]
            public  string          serverPassword;
            public  int             serverPort;
            public IntPtr           hDisplayWindow;
            public EStreamSource    streamSource;
            // 通道信息
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_SUBSTATION_PATH_LEN +  1)]
            public string           substationPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string           cameraID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_REFNAME_LEN + 1)]
            public string           cameraRefName;
            public short            streamIndex;
            public uint             startTime;
            public uint				endTime;
            public IntPtr           context;	
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public pfStreamDataCallBack pfStreamDataCB;         // 码流数据回调
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public pfYV12DataCallBack   pfYV12DataCB;           // YV12数据回调
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public pfPCMDataCallBack    pfPCMDataCB;            // PCM数据回调
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public pfVideoDecodeCallBack pfVideoDecodeCB;       // 视频解码数据回调
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public pfStreamStatusCallBack pfStreamStatusCB;
            public EVideoDecodeType decodeType;
            public EStreamMode      streamMode;
            public ETimeType        timeType;
            public EPlayDirection   playDirection;
            public EStreamInitStatus streamInitStatus;
            public ETimeKind        timeKind;
            /// <summary>
            /// Uses ECapabilityVersion numbering, while streamSource above uses EStreamSource,
            /// where CMS has a different number.
            /// </summary>
            public ECapabilityVersion capVersion;
            public bool             useSSL;
            public EVideoDisplayMode videoDisplayMode;
            public EPlaybackMode    playbackMode;
            public uint             rateLimit;
            public uint             iFrameOnlyInterval;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public pfRawDataCallBack pfRawDataCB; // 原始数据回调
            public ERawDataFormat   rawDataFormat;
        };
        /// <summary>
        /// Reached through pfStreamStatusCallBack's pointer. hChannel shows which channel the
        /// status belongs to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TStreamStatusInfo
        {
	        public IntPtr				hChannel;
	        public EStreamStatus		status;
	        public IntPtr				context;
        };
        /// <summary>
        /// Bools are 4 bytes each, so the marshaled struct is nine 4-byte slots, 36 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TStreamingDisplayInfo
        {
            public bool             showFrameTime;
            public bool             showMillisecond;
            public ETimeSource      timeSource;
            public ETimeKind        timeKind;
            public uint             ARGBTextColor;
            public uint             fontSize;
            public bool             showTextShadow;
            public bool             opaqueBackground;
            public uint             ARGBBackgroundColor;
        };
        /// <summary>
        /// substationPath is pointer-marshaled and valid only during the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TSystemShutdownReqInfo
        {
            public ESystemShutdownAction eAction;
            public string           substationPath;
        }
        /// <summary>
        /// Eight 4-byte fields, 32 bytes, blittable; start and end each carry seconds, milliseconds
        /// and two signed offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TTimeInterval
        {
	        // 起始时间（UTC格式）
	        public uint			    startSecond;
	        // 起始时间毫秒数（UTC格式）
	        public uint 		    startMilSec;
	        // 起始时区的夏令时调整时间（绝对值）
	        public int			    startDayLightSavingSecond;
	        // 起始时区（绝对值）
	        public int			    startTimeZoneSecond;
	        // 结束时间（UTC格式）
	        public uint			    endSecond;
	        // 结束时间毫秒数（UTC格式）
	        public uint			    endMilSec;
	        // 结束时区的夏令时调整时间（绝对值）
	        public int			    endDayLightSavingSecond;
	        // 结束时区（绝对值）
	        public int			    endTimeZoneSecond;
        };
        /// <summary>
        /// pBuffer spans bufSize bytes. frameSecond and frameMilSec give the frame time split in
        /// two.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=sizeof(uint))]
        [Serializable]
        public struct TVideoDecodeInfo
        {
            // 通道句柄
            public  IntPtr          hChannel;
            // 图像数据
            public  IntPtr          pBuffer;
            public  int             bufSize;
            // 图像参数
            public  int             height;
            public  int             width;
            public  uint     frameSecond;
            public  uint     frameMilSec;
            public IntPtr           context;
        };
        
        /// <summary>
        /// Every delegate here is Cdecl. Once handed to native code, an instance must stay
        /// referenced by managed code for as long as it may be called, since the function pointer
        /// does not keep it alive. The list arrives as a pointer and a count.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfAlarmNotificationCallBack(IntPtr pAlarmList, int alarmNum, IntPtr context);
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfDeviceStatusCallBack(IntPtr pStatusList, int statusNum, IntPtr context); 
        /// <summary>
        /// Receives one pointer and no separate context; the TEventListInfo layout carries a
        /// context field.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfEventCallBack(IntPtr pEventListInfo);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void pfExportInfoCallBack(IntPtr pExportInfo);
        /// <summary>
        /// Takes a single pointer. TServerStatusInfo is the struct with hLoginID, server type,
        /// status and context fields.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfHeartbeatCallBack(IntPtr pStatusInfo); 
        /// <summary>
        /// message and messageLen come as a pointer and byte count, so copy messageLen bytes rather
        /// than reading to a terminator.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void pfHttpRequestCallBack(IntPtr message, uint messageLen, IntPtr context);
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfMessCallBack(IntPtr pStatusInfo);
        /// <summary>
        /// status tells whether the response bytes are present: timeout and terminate report
        /// failure, while responsePart and responseComplete carry data.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfNonBlockedRequestCallBack(IntPtr response, uint responseLen, ESDKRequestStatus status, IntPtr context);
        /// <summary>
        /// The buffer comes with sampling frequency, sample size and channel count, so its length
        /// in samples is bufferSize divided by (samplingSize in bytes times channelNum).
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void pfPCMDataCallBack(IntPtr hChannel, IntPtr pBuffer, uint bufferSize, uint samplingFreq, uint samplingSize, uint channelNum, IntPtr context);
        /// <summary>
        /// Unlike the PCM and YV12 callbacks, this one has no context argument; the channel handle
        /// identifies the source.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void pfRawDataCallBack(IntPtr hChannel, IntPtr pBuffer, uint bufferSize, int height, int width, uint frameSecond, uint frameMSec);
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfSnapshotCallBack(IntPtr pSnapshotInfo);
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfStreamDataCallBack(IntPtr pStreamDataInfo);
        /// <summary>
        /// Shared by TStreamInfo.pfStreamStatusCB and TExportFileInfo.pfExportStatusCB.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void pfStreamStatusCallBack(IntPtr pStatusInfo);
        /// <summary>
        /// The only argument is the context from TSDKSyncPlaybackOption.statusContext.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void pfSyncStatusCallback(IntPtr context);
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfVideoDecodeCallBack(IntPtr pVideoDecodeInfo);
        /// <summary>
        /// dataType is a plain int. height and width are signed ints, as in the raw-data callback.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        public delegate void pfYV12DataCallBack(IntPtr hChannel, IntPtr pBuffer, uint bufferSize, int height, int width, int dataType, IntPtr context);
    }
}
