/*
 * NUnit tests drive a native platform SDK through its PlatformSDK interop wrapper, checking return
 * codes and marshalled results against a running server. Both fixtures follow one pattern: SetUp
 * clears the login handle and allocates a GCHandle to the fixture, SetLoginInfo fills a TLoginInfo
 * with the server address from the firstServerIP test parameter and fixed connection settings, and
 * TearDown logs out any open handle before freeing the GCHandle. The first fixture logs in with a
 * blocking login inside each test that needs a session, and skips the login for invalid-handle
 * cases. The second logs in without blocking in SetUp and checks the not-logged-in codes returned
 * while the connection is not yet up. Strings passed as raw pointers come from StringToHGlobalAnsi
 * and are freed right after the call.
 */
using System;
using NUnit.Framework;
using System.Runtime.InteropServices;

namespace PlatformSDKSample.Tests
{
    /// <summary>
    /// Each test starts with loginHandle at zero, so tests that never call Login exercise the SDK's
    /// invalid-handle path, and tests that do call it leave a session for TearDown to close.
    /// </summary>
    [TestFixture]
    public class PlatformSDKTests
    {
        /// <summary>
        /// Holds the native session handle written by Login through its ref parameter; zero means
        /// no session, and TearDown uses that to decide whether to log out.
        /// </summary>
        IntPtr loginHandle = IntPtr.Zero;
        /// <summary>
        /// Copied into every login request by SetLoginInfo; nothing in this class assigns it, so
        /// the login struct carries the field's default value.
        /// </summary>
        PlatformSDK.pfMessCallBack messCB;
        /// <summary>
        /// Its IntPtr form is passed to the SDK as the callback context, so it must stay allocated
        /// for as long as a session can call back.
        /// </summary>
        private GCHandle gcThis;

        [SetUp]
        public void InitialTest()
        {
            // Resetting here matters because the fixture instance is reused across tests, and a
            // handle left over from a previous test would turn invalid-handle tests into logged-in
            // ones.
            loginHandle = IntPtr.Zero;
            // GCHandle.Alloc runs once per test, and the handle is passed to the native side as
            // the callback context. TearDown frees it.
            gcThis = GCHandle.Alloc(this);
        }

        [TearDown]
        public void ReleaseTest()
        {
            // Logout runs before gcThis.Free so the session is closed while the context pointer
            // handed to it at login still refers to a live handle.
            if(loginHandle!= IntPtr.Zero)
                PlatformSDK.Logout(ref loginHandle);
            gcThis.Free();
        }
        /// <summary>
        /// Login settings shared by all tests in this fixture; blockLogin is true so Login returns
        /// only after the connection attempt finishes, within the 20-second timeout. Tests change
        /// single fields afterwards to build the failing cases.
        /// </summary>
        private void SetLoginInfo(ref PlatformSDK.TLoginInfo loginInfo)
        {
            // The server address can be supplied as an NUnit run parameter named firstServerIP;
            // without it the local default is used.
            loginInfo.IP = TestContext.Parameters.Get("firstServerIP", "127.0.0.1");
            loginInfo.userName = "admin";
            loginInfo.password = "1";
            loginInfo.port = 3454;
            loginInfo.pfMessCB = messCB;
            // The explicit GCHandle-to-IntPtr conversion produces the value that can be turned
            // back into the fixture object with GCHandle.FromIntPtr.
            loginInfo.context = (IntPtr)gcThis;
            loginInfo.timeoutSeconds = 20;
            loginInfo.blockLogin = true;
            loginInfo.heartBeatLostRetryTimes = 3;
            loginInfo.heartbeatPeriodSeconds = 5;
            loginInfo.VAST2WebSocketPort = 7768;
            loginInfo.useSSL = false;
        }
        /// <summary>
        /// Also called directly by GetDeviceListWithDetails_success as its login step, so its
        /// assertion guards that test too.
        /// </summary>
        [Test]
        public void LoginSuccess()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);

            // On success the SDK writes the new session handle into loginHandle, which TearDown
            // then logs out.
            uint ret = PlatformSDK.Login(ref loginHandle, ref loginInputInfo);
            Assert.AreEqual(0, ret);
        }

        [Test]
        public void Login_InvalidHandle()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            // A non-zero incoming handle is expected to be rejected as an invalid argument, so
            // Login needs its handle parameter to start at zero. The local is used instead of
            // loginHandle so TearDown does not try to log out a fake handle.
            IntPtr tempHandle = new IntPtr(1);
            uint ret = PlatformSDK.Login(ref tempHandle, ref loginInputInfo);
            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_ARG, ret);
        }
        [Test]
        public void Login_EmptyUserName()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);

            // The empty user name gets its own error code, separate from the general
            // invalid-argument code.
            loginInputInfo.userName = "";
            uint ret = PlatformSDK.Login(ref loginHandle, ref loginInputInfo);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_LOGIN_WITH_EMPTY_USERNAME, ret);
        }
        [Test]
        public void Login_EmptyPassword()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);

            loginInputInfo.password = "";
            uint ret = PlatformSDK.Login(ref loginHandle, ref loginInputInfo);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_LOGIN_WITH_EMPTY_PASSWORD, ret);
        }
        /// <summary>
        /// Logs in and fetches the recording device list before asking for recording dates; neither
        /// of those earlier return values is asserted, so a failure there shows up only in the date
        /// query.
        /// </summary>
        [Test]
        public void GetRecordingDateList()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);

            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            PlatformSDK.TDeviceListRequest devListRequest = new PlatformSDK.TDeviceListRequest();
            PlatformSDK.TRecordingDeviceList devlist = new PlatformSDK.TRecordingDeviceList();
            // A null stationID together with a 5000 ms timeout is the request used before every
            // recording-date query in this fixture.
            devListRequest.stationID = null;
            devListRequest.timeoutMillisecond = 5000;
            PlatformSDK.GetRecordingDeviceList(loginHandle, ref devListRequest, ref devlist);

            PlatformSDK.TRecordingDateReqInfo requestInfo = new PlatformSDK.TRecordingDateReqInfo();
            PlatformSDK.TRecordingDateList dateListResult = new PlatformSDK.TRecordingDateList();
            requestInfo.locationID = "Loc1";
            requestInfo.timeoutMillisecond = 5000;
            // The window runs from zero UTC seconds to a fixed upper bound so every recording date
            // the server holds for Loc1 falls inside it.
            requestInfo.utcStartTimeSeconds = 0;
            requestInfo.utcEndTimeSeconds = 2082758399;

            uint ret = PlatformSDK.GetRecordingDateList(loginHandle, ref requestInfo, ref dateListResult);
            Assert.AreEqual(0, ret);
            // Four dates is the count held by the test server for Loc1; the check depends on that
            // data and not on the SDK alone.
            Assert.AreEqual(4, dateListResult.dateNum);

        }

        [Test]
        public void GetRecordingDateList_InvalidLocID()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);

            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            PlatformSDK.TDeviceListRequest devListRequest = new PlatformSDK.TDeviceListRequest();
            PlatformSDK.TRecordingDeviceList devlist = new PlatformSDK.TRecordingDeviceList();
            devListRequest.stationID = null;
            devListRequest.timeoutMillisecond = 5000;
            PlatformSDK.GetRecordingDeviceList(loginHandle, ref devListRequest, ref devlist);

            // locationID is never assigned in this test, so the string field keeps its default
            // null value, which the SDK is expected to reject as an invalid argument.
            PlatformSDK.TRecordingDateReqInfo requestInfo = new PlatformSDK.TRecordingDateReqInfo();
            PlatformSDK.TRecordingDateList dateListResult = new PlatformSDK.TRecordingDateList();
            requestInfo.timeoutMillisecond = 5000;
            requestInfo.utcStartTimeSeconds = 0;
            requestInfo.utcEndTimeSeconds = 2082758399;

            uint ret = PlatformSDK.GetRecordingDateList(loginHandle, ref requestInfo, ref dateListResult);
            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_ARG, ret);

        }

        [Test]
        public void GetRecordingDateList_SendRequestFail()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);

            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            PlatformSDK.TDeviceListRequest devListRequest = new PlatformSDK.TDeviceListRequest();
            PlatformSDK.TRecordingDeviceList devlist = new PlatformSDK.TRecordingDeviceList();
            devListRequest.stationID = null;
            devListRequest.timeoutMillisecond = 5000;
            PlatformSDK.GetRecordingDeviceList(loginHandle, ref devListRequest, ref devlist);

            PlatformSDK.TRecordingDateReqInfo requestInfo = new PlatformSDK.TRecordingDateReqInfo();
            PlatformSDK.TRecordingDateList dateListResult = new PlatformSDK.TRecordingDateList();
            // A location ID ending in '<' is expected to make sending the request fail, giving the
            // tunnel send-failure code instead of a query result.
            requestInfo.locationID = "Loc1<";
            requestInfo.timeoutMillisecond = 5000;
            requestInfo.utcStartTimeSeconds = 0;
            requestInfo.utcEndTimeSeconds = 2082758399;

            uint ret = PlatformSDK.GetRecordingDateList(loginHandle, ref requestInfo, ref dateListResult);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_VNDP_TUNNEL_SEND_MESSAGE_FAIL, ret);

        }

        [Test]
        public void GetDeviceListWithDetails_success()
        {
            // Reuses the LoginSuccess test as a login step, which also sets loginHandle for the
            // query below and for TearDown.
            LoginSuccess();//login to the server

            PlatformSDK.TDeviceListRequest devListRequest = new PlatformSDK.TDeviceListRequest();
            PlatformSDK.TDeviceDetailListResponse devList = new PlatformSDK.TDeviceDetailListResponse();
            // The request struct is left at its defaults, and this call returns int rather than
            // uint, unlike the recording queries.
            int ret = PlatformSDK.GetDeviceListWithDetails(loginHandle, ref devListRequest, ref devList);
            Assert.AreEqual(0, ret);
            // The response holds a count and a pointer to a native array of TDeviceDetailInfo
            // entries laid out one after another.
            Assert.AreEqual(17, devList.deviceNum);
            //device 1
            PlatformSDK.TDeviceDetailInfo detail = (PlatformSDK.TDeviceDetailInfo)Marshal.PtrToStructure(devList.pDeviceList, typeof(PlatformSDK.TDeviceDetailInfo));
            Assert.AreEqual("VAST", detail.modelName);
            Assert.IsTrue(detail.firmwareVersion.StartsWith("VAST-EVNORO-"));
            //device 2
            PlatformSDK.TDeviceDetailInfo det2 = (PlatformSDK.TDeviceDetailInfo)Marshal.PtrToStructure(
                devList.pDeviceList + Marshal.SizeOf(typeof(PlatformSDK.TDeviceDetailInfo)), typeof(PlatformSDK.TDeviceDetailInfo));
            Assert.AreEqual("FD8371", det2.modelName);
            Assert.IsTrue(det2.firmwareVersion.StartsWith("FD8371-EVNORO-"));
            Assert.AreEqual("0002D18371C3", det2.mac);//det2.mac must be "0002D18371C3"
            // The capability fields are compared as plain integers taken from the server's device
            // data.
            Assert.AreEqual(16384, det2.ptzCapability);
            Assert.AreEqual(0, det2.fisheyeCapability);
            Assert.AreEqual(4, det2.streamNum);

        }

        [Test]
        public void GetDeviceListWithDetails_fail()
        {
            // No login happens here, so loginHandle is still zero from SetUp and the call is only
            // expected to return some non-zero code.
            PlatformSDK.TDeviceListRequest devListRequest = new PlatformSDK.TDeviceListRequest();
            PlatformSDK.TDeviceDetailListResponse devList = new PlatformSDK.TDeviceDetailListResponse();
            int ret = PlatformSDK.GetDeviceListWithDetails(loginHandle, ref devListRequest, ref devList);
            Assert.AreNotEqual(0, ret);
        }

        [Test]
        public void GetPresetList_success()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            // The device ID is passed as a pointer to an ANSI string in unmanaged memory, not as a
            // marshalled string field, so it has to be allocated and freed by hand.
            IntPtr devID = Marshal.StringToHGlobalAnsi("C_13");
            PlatformSDK.TSDKPresetList presetList = new PlatformSDK.TSDKPresetList();
            uint ret = PlatformSDK.GetPresetList(loginHandle, devID, ref presetList);
            // Freed straight after the call and before the asserts, so the buffer is released even
            // when an assertion fails.
            Marshal.FreeHGlobal(devID);

            Assert.AreEqual(0, ret);
            // Two presets is what the server holds for device C_13.
            Assert.AreEqual(2, presetList.dwPresetNum);
        }

        [Test]
        public void GetPresetList_SendRequestFail()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            // As with location IDs, the trailing '<' characters are expected to make the request
            // send fail.
            IntPtr devID = Marshal.StringToHGlobalAnsi("C_13<<");
            PlatformSDK.TSDKPresetList presetList = new PlatformSDK.TSDKPresetList();
            uint ret = PlatformSDK.GetPresetList(loginHandle, devID, ref presetList);
            Marshal.FreeHGlobal(devID);

            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_VNDP_TUNNEL_SEND_MESSAGE_FAIL, ret);
        }

        [Test]
        public void GetPresetList_InvalidHandle()
        {
            // No login is done, so the zero handle from SetUp gives the invalid-handle code; the
            // string is still allocated so that the handle check is the only thing that fails.
            IntPtr devID = Marshal.StringToHGlobalAnsi("C_13");
            PlatformSDK.TSDKPresetList presetList = new PlatformSDK.TSDKPresetList();
            uint ret = PlatformSDK.GetPresetList(loginHandle, devID, ref presetList);
            Marshal.FreeHGlobal(devID);

            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_HANDLE, ret);
        }

        [Test]
        public void GetPresetList_InvalidArgument()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            // A zero pointer stands for a missing device ID; nothing is allocated, so there is
            // nothing to free.
            IntPtr devID = IntPtr.Zero;
            PlatformSDK.TSDKPresetList presetList = new PlatformSDK.TSDKPresetList();
            uint ret = PlatformSDK.GetPresetList(loginHandle, devID, ref presetList);

            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_ARG, ret);
        }

        [Test]
        public void MoveToPreset_success()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            IntPtr devID = Marshal.StringToHGlobalAnsi("C_13");
            // Both IDs are separate unmanaged ANSI buffers and each needs its own FreeHGlobal.
            IntPtr presetID = Marshal.StringToHGlobalAnsi("P1");
            uint ret = PlatformSDK.MoveToPreset(loginHandle, devID, presetID);
            Marshal.FreeHGlobal(devID);
            Marshal.FreeHGlobal(presetID);

            Assert.AreEqual(0, ret);
        }

        [Test]
        public void MoveToPreset_SendRequestFail()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            // Only the device ID carries the trailing '<' characters; the preset ID stays valid so
            // the send failure comes from the device ID.
            IntPtr devID = Marshal.StringToHGlobalAnsi("C_13<<<");
            IntPtr presetID = Marshal.StringToHGlobalAnsi("P1");
            uint ret = PlatformSDK.MoveToPreset(loginHandle, devID, presetID);
            Marshal.FreeHGlobal(devID);
            Marshal.FreeHGlobal(presetID);

            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_VNDP_TUNNEL_SEND_MESSAGE_FAIL, ret);
        }

        [Test]
        public void MoveToPreset_InvalidHandle()
        {
            IntPtr devID = Marshal.StringToHGlobalAnsi("C_13");
            IntPtr presetID = Marshal.StringToHGlobalAnsi("P1");
            uint ret = PlatformSDK.MoveToPreset(loginHandle, devID, presetID);
            Marshal.FreeHGlobal(devID);
            Marshal.FreeHGlobal(presetID);

            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_HANDLE, ret);
        }

        [Test]
        public void MoveToPreset_InvalidArgument()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            // Only the device ID is zero, and the preset buffer is still freed because it was
            // allocated.
            IntPtr devID = IntPtr.Zero;
            IntPtr presetID = Marshal.StringToHGlobalAnsi("P1");
            uint ret = PlatformSDK.MoveToPreset(loginHandle, devID, presetID);
            Marshal.FreeHGlobal(presetID);

            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_ARG, ret);
        }

        /// <summary>
        /// The query window runs from 1551715200 to 1551758120 UTC seconds, 42920 seconds wide, and
        /// the server is expected to report exactly one recording segment for loc1.
        /// </summary>
        [Test]
        public void GetRecordingTimeList_success()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            PlatformSDK.TRecordingTimeReqInfo requestInfo = new PlatformSDK.TRecordingTimeReqInfo();
            PlatformSDK.TRecordingTimeList timeListResult = new PlatformSDK.TRecordingTimeList();
            string locID = "loc1";
            requestInfo.utcStartTimeSeconds = 1551715200;
            requestInfo.utcEndTimeSeconds = 1551758120;
            requestInfo.locationID = locID;
            requestInfo.timeoutMillisecond = 5000;

            // The return code is not asserted; the test depends only on the count and the first
            // entry written into timeListResult.
            PlatformSDK.GetRecordingTimeList(loginHandle, ref requestInfo, ref timeListResult);
            Assert.AreEqual(1, timeListResult.timeNum);
            // timeList points to a native array of TRecordingTime entries, and this reads the
            // first one.
            PlatformSDK.TRecordingTime recTimeUnit = (PlatformSDK.TRecordingTime)Marshal.PtrToStructure(
                new IntPtr(timeListResult.timeList.ToInt64()), typeof(PlatformSDK.TRecordingTime));

            long startTime = recTimeUnit.tServerTime.startSecond + recTimeUnit.tServerTime.startTimeZoneSecond + recTimeUnit.tServerTime.startDayLightSavingSecond;//time in cloud server, add tZone should be actual system time
            long endTime = recTimeUnit.tServerTime.endSecond + recTimeUnit.tServerTime.endTimeZoneSecond + recTimeUnit.tServerTime.endDayLightSavingSecond;
            // The expected start and end, after adding time-zone and daylight-saving offsets, are
            // 117 seconds apart (1551786919 - 1551786802).
            Assert.AreEqual(1551786802, startTime);
            Assert.AreEqual(1551786919, endTime);
        }

        [Test]
        public void GetRecordingTimeList_invalidHandle()
        {
            // Without a login the zero handle is checked first, even though the request itself is
            // well formed.
            PlatformSDK.TRecordingTimeReqInfo requestInfo = new PlatformSDK.TRecordingTimeReqInfo();
            PlatformSDK.TRecordingTimeList timeListResult = new PlatformSDK.TRecordingTimeList();
            string locID = "loc1";
            requestInfo.utcStartTimeSeconds = 1551715200;
            requestInfo.utcEndTimeSeconds = 1551758120;
            requestInfo.locationID = locID;
            requestInfo.timeoutMillisecond = 5000;

            uint ret = PlatformSDK.GetRecordingTimeList(loginHandle, ref requestInfo, ref timeListResult);
            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_HANDLE, ret);
        }

        [Test]
        public void GetRecordingTimeList_invalidArgument()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            PlatformSDK.TRecordingTimeReqInfo requestInfo = new PlatformSDK.TRecordingTimeReqInfo();
            PlatformSDK.TRecordingTimeList timeListResult = new PlatformSDK.TRecordingTimeList();
            requestInfo.utcStartTimeSeconds = 1551715200;
            requestInfo.utcEndTimeSeconds = 1551758120;
            // An empty location ID counts as an invalid argument here, while in the recording-date
            // test a null ID gets the same code.
            requestInfo.locationID = "";
            requestInfo.timeoutMillisecond = 5000;

            uint ret = PlatformSDK.GetRecordingTimeList(loginHandle, ref requestInfo, ref timeListResult);
            Assert.AreEqual(PlatformSDK.GENERAL_E_VNDP_INVALID_ARG, ret);
        }

        [Test]
        public void GetRecordingTimeList_sendRequestFail()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            PlatformSDK.TRecordingTimeReqInfo requestInfo = new PlatformSDK.TRecordingTimeReqInfo();
            PlatformSDK.TRecordingTimeList timeListResult = new PlatformSDK.TRecordingTimeList();
            requestInfo.utcStartTimeSeconds = 1551715200;
            requestInfo.utcEndTimeSeconds = 1551758120;
            // The trailing '<' characters again lead to the tunnel send-failure code rather than a
            // query result.
            requestInfo.locationID = "loc1<<";
            requestInfo.timeoutMillisecond = 5000;

            uint ret = PlatformSDK.GetRecordingTimeList(loginHandle, ref requestInfo, ref timeListResult);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_VNDP_TUNNEL_SEND_MESSAGE_FAIL, ret);
        }
        /// <summary>
        /// The callback is an empty lambda, so the test checks only that registration with a valid
        /// session succeeds.
        /// </summary>
        [Test]
        public void MonitorEvent_success()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            PlatformSDK.pfEventCallBack cb = (IntPtr target) =>
            {
            };
            // MonitorEvent returns int, which is why the tests below cast the uint error constants
            // to int before comparing.
            int ret = PlatformSDK.MonitorEvent(loginHandle, cb, IntPtr.Zero);

            Assert.AreEqual(0, ret);

        }

        [Test]
        public void MonitorEvent_invalidHandle()
        {
            // With no login and a null callback, the expected code is invalid handle, so the
            // handle check comes before the callback check.
            int ret = PlatformSDK.MonitorEvent(loginHandle, null, IntPtr.Zero);
            Assert.AreEqual((int)PlatformSDK.GENERAL_E_VNDP_INVALID_HANDLE, ret);
        }

        [Test]
        public void MonitorEvent_invalidArgument()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);
            // With a valid session, a null callback is what produces the invalid-argument code.
            int ret = PlatformSDK.MonitorEvent(loginHandle, null, System.IntPtr.Zero);

            Assert.AreEqual((int)PlatformSDK.GENERAL_E_VNDP_INVALID_ARG, ret);

        }

        [Test]
        public void MonitorDeviceStatus_success()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            // The device-status callback takes a list pointer, a count and a context; this empty
            // body only satisfies the delegate type for registration.
            PlatformSDK.pfDeviceStatusCallBack statusCB = (IntPtr staticList, int staticNumber, IntPtr context) =>
            {
            };

            int ret = PlatformSDK.MonitorDeviceStatus(loginHandle, statusCB, IntPtr.Zero);
            Assert.AreEqual(0, ret);

        }

        [Test]
        public void MonitorDeviceStatus_invalidHandle()
        {
            // A valid callback is supplied so that only the zero handle can cause the failure.
            PlatformSDK.pfDeviceStatusCallBack statusCB = (IntPtr staticList, int staticNumber, IntPtr context) =>
            {
            };

            int ret = PlatformSDK.MonitorDeviceStatus(loginHandle, statusCB, IntPtr.Zero);

            Assert.AreEqual((int)PlatformSDK.GENERAL_E_VNDP_INVALID_HANDLE, ret);
        }

        [Test]
        public void MonitorDeviceStatus_invalidArgument()
        {
            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);

            // With a valid session, the null status callback is what produces the invalid-argument
            // code.
            int ret = PlatformSDK.MonitorDeviceStatus(loginHandle, null, IntPtr.Zero);
            Assert.AreEqual((int)PlatformSDK.GENERAL_E_VNDP_INVALID_ARG, ret);
        }

    }

    /// <summary>
    /// Tests here run straight after a non-blocking login made in SetUp and expect each
    /// server-specific not-logged-in code, so they depend on the connection not yet being
    /// established when the call is made.
    /// </summary>
    [TestFixture]
    public class PlatformSDKTests_TunnelNotConnected
    {
        IntPtr loginHandle = IntPtr.Zero;
        PlatformSDK.pfMessCallBack messCB;
        private GCHandle gcThis;

        [SetUp]
        public void InitialTest()
        {
            loginHandle = IntPtr.Zero;
            // The GCHandle has to be allocated before SetLoginInfo, which reads it for the login
            // context.
            gcThis = GCHandle.Alloc(this);

            PlatformSDK.TLoginInfo loginInputInfo = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref loginInputInfo);
            // The return value is not checked; the handle that Login writes is what the tests use
            // and what TearDown logs out.
            PlatformSDK.Login(ref loginHandle, ref loginInputInfo);
        }

        [TearDown]
        public void ReleaseTest()
        {
            // Logout comes before Free for the same reason as in the first fixture: the session
            // was given this GCHandle as its context.
            if (loginHandle != IntPtr.Zero)
                PlatformSDK.Logout(ref loginHandle);
            gcThis.Free();
        }
        private void SetLoginInfo(ref PlatformSDK.TLoginInfo loginInfo)
        {
            loginInfo.IP = TestContext.Parameters.Get("firstServerIP", "127.0.0.1");
            loginInfo.userName = "admin";
            loginInfo.password = "1";
            loginInfo.port = 3454;
            loginInfo.pfMessCB = messCB;
            loginInfo.context = (IntPtr)gcThis;
            loginInfo.timeoutSeconds = 20;
            // Non-blocking login is the only setting that differs from the first fixture's
            // SetLoginInfo, and it is what leaves the session not yet connected when each test
            // runs.
            loginInfo.blockLogin = false;
            loginInfo.heartBeatLostRetryTimes = 3;
            loginInfo.heartbeatPeriodSeconds = 5;
            loginInfo.VAST2WebSocketPort = 7768;
            loginInfo.useSSL = false;
        }

        [Test]
        public void GetRecordingDateList_TunnelNotConnected()
        {
            PlatformSDK.TRecordingDateReqInfo requestInfo = new PlatformSDK.TRecordingDateReqInfo();
            PlatformSDK.TRecordingDateList dateListResult = new PlatformSDK.TRecordingDateList();
            // The ID carries '<' characters that cause a send failure once connected, yet the
            // expected code is not-logged-in, so the login check must come before the request is
            // sent.
            requestInfo.locationID = "Loc1<<";
            requestInfo.timeoutMillisecond = 5000;
            requestInfo.utcStartTimeSeconds = 0;
            requestInfo.utcEndTimeSeconds = 2082758399;

            uint ret = PlatformSDK.GetRecordingDateList(loginHandle, ref requestInfo, ref dateListResult);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_QUERY_SERVER_NOT_LOGIN, ret);
        }

        /// <summary>
        /// Marked unsafe because the count is passed as a raw int pointer to a stack local, which
        /// needs unsafe code enabled in the project.
        /// </summary>
        [Test]
        unsafe public void GetLiveAbnormalEventList_TunnelNotConnected()
        {
            int dwNumber = 0;
            IntPtr tempResult = IntPtr.Zero;
            // tempResult is passed by ref so the SDK can write a result pointer; only the return
            // code is checked.
            uint ret = PlatformSDK.GetLiveAbnormalEventList(loginHandle, ref tempResult, &dwNumber);
            // Abnormal-event calls report the config server's not-logged-in code, while recording
            // queries report the query server's code.
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_CONFIG_SERVER_NOT_LOGIN, ret);
        }

        [Test]
        public void DeleteAbnormalEvent_TunnelNotConnected()
        {
            // The key string is passed as an unmanaged ANSI buffer and freed before the assertion.
            IntPtr tempKeyStr = Marshal.StringToHGlobalAnsi("/Event/system/0/volume_error/0");
            uint ret = PlatformSDK.DeleteAbnormalEvent(loginHandle, tempKeyStr);
            Marshal.FreeHGlobal(tempKeyStr);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_CONFIG_SERVER_NOT_LOGIN, ret);
        }

        [Test]
        public void DeleteAllAbnormalEvent_TunnelNotConnected()
        {
            uint ret = PlatformSDK.DeleteAllAbnormalEvent(loginHandle);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_CONFIG_SERVER_NOT_LOGIN, ret);
        }

        [Test]
        public void GetRecordingTimeList_TunnelNotConnected()
        {
            PlatformSDK.TRecordingTimeReqInfo requestInfo = new PlatformSDK.TRecordingTimeReqInfo();
            PlatformSDK.TRecordingTimeList timeListResult = new PlatformSDK.TRecordingTimeList();
            requestInfo.utcStartTimeSeconds = 1551715200;
            requestInfo.utcEndTimeSeconds = 1551758120;
            requestInfo.locationID = "loc1";
            requestInfo.timeoutMillisecond = 5000;

            uint ret = PlatformSDK.GetRecordingTimeList(loginHandle, ref requestInfo, ref timeListResult);
            Assert.AreEqual(PlatformSDK.SERVER_CONNECTION_E_QUERY_SERVER_NOT_LOGIN, ret);
        }
        [Test]
        public void MonitorEvent_TunnelNotConnected()
        {
            // A null callback here still gets the event server's not-logged-in code rather than
            // invalid argument, so this path checks the connection before the callback.
            int ret = PlatformSDK.MonitorEvent(loginHandle, null, IntPtr.Zero);
            Assert.AreEqual((int)PlatformSDK.SERVER_CONNECTION_E_EVENT_SERVER_NOT_LOGIN, ret);
        }

        [Test]
        public void MonitorDeviceStatus_TunnelNotConnected()
        {
            PlatformSDK.pfDeviceStatusCallBack statusCB = (IntPtr staticList, int staticNumber, IntPtr context) =>
            {
            };

            // Device-status monitoring reports the same event-server not-logged-in code as
            // MonitorEvent.
            int ret = PlatformSDK.MonitorDeviceStatus(loginHandle, statusCB, IntPtr.Zero);
            Assert.AreEqual((int)PlatformSDK.SERVER_CONNECTION_E_EVENT_SERVER_NOT_LOGIN, ret);
        }

    }
}
