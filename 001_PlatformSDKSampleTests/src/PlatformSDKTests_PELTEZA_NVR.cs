/*
 * Runs network video recorder calls from the SDK against a live server and checks status codes,
 * counts and fields against values that server is expected to hold. SetUp logs in with a fresh
 * GCHandle as context, and TearDown logs out and frees the handle, so each test gets its own
 * session. Most tests fill a request struct, pass it with out pointers to a native call, and
 * assert on what comes back. The alarm and log queries receive their counts through an int's
 * address, so those methods are unsafe. The two digital-output tests register EventCallBack
 * through MonitorEvent, change an output, and then search eventList, which the callback fills.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PlatformSDKSample;
using NUnit.Framework;


namespace PlatformSDKSample.Tests
{
    [TestFixture]
    public class PlatformSDKTests_PELTEZA_NVR
    {
        private IntPtr loginHandle = IntPtr.Zero;
        /// <summary>
        /// Written by the callback and read by the test, so every access locks on this list.
        /// </summary>
        private List<PlatformSDK.TEventInfo> eventList = new List<PlatformSDK.TEventInfo>(); 
        /// <summary>
        /// The event callback handed to MonitorEvent, kept here so it lives as long as the native
        /// side may call it.
        /// </summary>
        private PlatformSDK.pfEventCallBack eventCallBack;

        private PlatformSDK.pfMessCallBack messCB;
        /// <summary>
        /// A fresh GCHandle is allocated on every SetUp and freed in TearDown; its IntPtr form is
        /// what login carries as context.
        /// </summary>
        private GCHandle gcThis;

        [SetUp]
        public void InitialTest()
        {
            loginHandle = IntPtr.Zero;
            gcThis = GCHandle.Alloc(this);
            PlatformSDK.TLoginInfo info = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref info);

            PlatformSDK.Login(ref loginHandle, ref info);
        }

        [TearDown]
        public void ReleaseTest()
        {
            // Logout runs only if Login wrote a handle; the GCHandle is freed either way.
            if (loginHandle != IntPtr.Zero)
            {
                PlatformSDK.Logout(ref loginHandle);
            }     
            gcThis.Free();
        }

        void SetLoginInfo(ref PlatformSDK.TLoginInfo loginInfo)
        {
            loginInfo.IP = TestContext.Parameters.Get("secondServerIP", "127.0.0.2");
            loginInfo.userName = "admin";
            loginInfo.password = "<password>";
            loginInfo.port = Convert.ToInt32(3454);
            loginInfo.pfMessCB = this.messCB;
            loginInfo.context = (IntPtr)this.gcThis;
            loginInfo.timeoutSeconds = 20;
            loginInfo.blockLogin = true;
            loginInfo.heartBeatLostRetryTimes = 3;
            loginInfo.heartbeatPeriodSeconds = 5;
            loginInfo.VAST2WebSocketPort = 7768;
            loginInfo.useSSL = false;
        }

        [Test]
        public void GetDeviceListWithDetails_success()
        {
            PlatformSDK.TDeviceListRequest deviceListRequest = new PlatformSDK.TDeviceListRequest();
            PlatformSDK.TDeviceDetailListResponse deviceDetailListResponse = new PlatformSDK.TDeviceDetailListResponse();

            // A result of 0 is the success status here; the error tests compare against
            // GENERAL_E_FAIL instead.
            int result = PlatformSDK.GetDeviceListWithDetails(loginHandle, ref deviceListRequest, ref deviceDetailListResponse);
            Assert.AreEqual(0, result);

            // PtrToStructure copies a single TDeviceDetailInfo from the start of pDeviceList, so
            // only the first device is checked.
            PlatformSDK.TDeviceDetailInfo deviceDetailInfo = (PlatformSDK.TDeviceDetailInfo)Marshal.PtrToStructure(deviceDetailListResponse.pDeviceList, typeof(PlatformSDK.TDeviceDetailInfo));

            Assert.AreEqual("NV-R0030", deviceDetailInfo.modelName);
            Assert.IsTrue(deviceDetailInfo.firmwareVersion.StartsWith("ND9541P-VALVILIA-"));
            Assert.AreEqual(8, deviceDetailInfo.DINum);
            Assert.AreEqual(4, deviceDetailInfo.DONum);
        }

        [Test]
        public unsafe void GetLiveAbnormalEventList_success()
        {
            int ptrEventNum = 0;
            IntPtr ptrEventList = IntPtr.Zero;

            // The native call writes a pointer into ptrEventList and a count through the address
            // of ptrEventNum; only the status is asserted.
            uint result = PlatformSDK.GetLiveAbnormalEventList(loginHandle, ref ptrEventList, &ptrEventNum);

            Assert.AreEqual(0, result);
        }

        [Test]
        public void DeleteAllAbnormalEvent_success()
        {
            uint result = PlatformSDK.DeleteAllAbnormalEvent(loginHandle);
            Assert.AreEqual(0, result);
        }

        [Test]
        public void DeleteAbnormalEvent_success()
        {
            // Copies the ID onto the unmanaged heap as a null-terminated ANSI string, and frees it
            // before the assert so that a failing assert cannot skip the free.
            IntPtr ip = Marshal.StringToHGlobalAnsi("/Event/system/0/volume_error/0");
            uint result = PlatformSDK.DeleteAbnormalEvent(loginHandle, ip);
            Marshal.FreeHGlobal(ip);
            Assert.AreEqual(0, result);
        }

        [Test]
        public void DeleteAbnormalEvent_invalidId()
        {
            IntPtr ip = Marshal.StringToHGlobalAnsi("0");
            uint result = PlatformSDK.DeleteAbnormalEvent(loginHandle, ip);
            Marshal.FreeHGlobal(ip);
            // An ID the server does not match must give GENERAL_E_FAIL, not 0.
            Assert.AreEqual(PlatformSDK.GENERAL_E_FAIL, result);
        }

        /// <summary>
        /// Copies every event the native side reports into eventList. It reads the TEventListInfo
        /// header, then walks a contiguous array: entry i starts at pEventList plus i times the
        /// marshalled size of TEventInfo. If that size were 40 bytes, entry 2 would start 80 bytes
        /// in. Each copy is added under the lock because the test thread reads the list at the same
        /// time.
        /// </summary>
        void EventCallBack(IntPtr pEventListInfo)
        {
            PlatformSDK.TEventListInfo eventListInfo = (PlatformSDK.TEventListInfo)Marshal.PtrToStructure(pEventListInfo, typeof(PlatformSDK.TEventListInfo));
            for (uint i = 0; i < eventListInfo.eventNum; i++)
            {
                PlatformSDK.TEventInfo eventInfo = (PlatformSDK.TEventInfo)Marshal.PtrToStructure(new IntPtr(eventListInfo.pEventList.ToInt64() + Marshal.SizeOf(typeof(PlatformSDK.TEventInfo)) * i), typeof(PlatformSDK.TEventInfo));
                lock (eventList)
                {
                    eventList.Add(eventInfo);
                }
            }
        }

        [Test]
        public void SetNVRDO_Low()
        {
            // Setting output 1 to 1 first makes the later write of 0 a real change, which should
            // produce an event.
            PlatformSDK.SetNVRDO(loginHandle, 1, 1);
            eventCallBack = new PlatformSDK.pfEventCallBack(EventCallBack);
            PlatformSDK.MonitorEvent(loginHandle, eventCallBack, IntPtr.Zero);
            lock (eventList)
            {
                // Clearing after registration discards events that arrived before the switch being
                // tested.
                eventList.Clear();
            }
            // A collection now must not take the callback the SDK still holds.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            PlatformSDK.SetNVRDO(loginHandle, 1, 0);
            // Events arrive asynchronously, and this one-second sleep is the only wait before the
            // list is searched.
            System.Threading.Thread.Sleep(1000);

            // Without braces, the lock covers only the single Assert statement that follows.
            lock (eventList)
            Assert.AreEqual(true, eventList.Exists(eventInfo => { return eventInfo.eventType == PlatformSDK.EEventType.DO
                                                                        && eventInfo.deviceType == PlatformSDK.EDeviceType.station
                                                                        && eventInfo.index == 1
                                                                        && eventInfo.trigger == 0; }));        
        }

        [Test]
        public void SetNVRDO_High()
        {
            // The mirror of SetNVRDO_Low: start output 1 at 0, then switch it to 1 and expect an
            // event with trigger 1.
            PlatformSDK.SetNVRDO(loginHandle, 1, 0);
            eventCallBack = new PlatformSDK.pfEventCallBack(EventCallBack);
            PlatformSDK.MonitorEvent(loginHandle, eventCallBack, IntPtr.Zero);
            lock (eventList)
            {
                eventList.Clear();
            }

            PlatformSDK.SetNVRDO(loginHandle, 1, 1);           
            System.Threading.Thread.Sleep(1000);

            lock (eventList)
            Assert.AreEqual(true, eventList.Exists(eventInfo => { return eventInfo.eventType == PlatformSDK.EEventType.DO
                                                                        && eventInfo.deviceType == PlatformSDK.EDeviceType.station
                                                                        && eventInfo.index == 1
                                                                        && eventInfo.trigger == 1; }));
        }

        [Test]
        public unsafe void QueryAlarm()
        {
            PlatformSDK.TQueryAlarmRequest queryAlarmRequest = new PlatformSDK.TQueryAlarmRequest();
            // 5000 lies above the expected 2078, so the cap does not shape this count;
            // QueryAlarm_WithLimit uses the same window with 100.
            queryAlarmRequest.maxRecords = 5000;

            // The window spans 86400 seconds (1575590400 − 1575504000), and the expected counts
            // depend on the data the server holds inside it.
            queryAlarmRequest.startTime = 1575504000;
            queryAlarmRequest.endTime = 1575590400;
            int eventNum = 0;
            IntPtr ppEventList = IntPtr.Zero;
            // eventNum is written through its address; the return status is not checked, only the
            // count.
            PlatformSDK.QueryAlarm(loginHandle, ref queryAlarmRequest, ref ppEventList, &eventNum);
            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(2078, eventNum);        
        }

        [Test]
        public unsafe void QueryAlarm_WithLimit()
        {
            PlatformSDK.TQueryAlarmRequest queryAlarmRequest = new PlatformSDK.TQueryAlarmRequest();
            // In this window QueryAlarm expects 2078 events, so a cap of 100 must cut the result
            // to exactly 100.
            queryAlarmRequest.maxRecords = 100;

            queryAlarmRequest.startTime = 1575504000;
            queryAlarmRequest.endTime = 1575590400;

            int eventNum = 0;
            IntPtr ppEventList = IntPtr.Zero;
            PlatformSDK.QueryAlarm(loginHandle, ref queryAlarmRequest, ref ppEventList, &eventNum);
            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(100, eventNum);
        }

        [Test]
        public void GetRecordingTimeList_success()
        {
            PlatformSDK.TRecordingTimeReqInfo recordingTimeReq = new PlatformSDK.TRecordingTimeReqInfo();
            PlatformSDK.TRecordingTimeList responseInfo = new PlatformSDK.TRecordingTimeList();

            recordingTimeReq.utcStartTimeSeconds = 1575849600;
            recordingTimeReq.utcEndTimeSeconds = 1575862560;
            recordingTimeReq.locationID = "loc1";
            recordingTimeReq.timeoutMillisecond = 5000;

            PlatformSDK.GetRecordingTimeList(loginHandle, ref recordingTimeReq, ref responseInfo);

            // Exactly one recorded span is expected, which is what makes it correct to read only
            // the first TRecordingTime below.
            Assert.AreEqual(1, responseInfo.timeNum);

            PlatformSDK.TRecordingTime recordingTime = (PlatformSDK.TRecordingTime)Marshal.PtrToStructure(new IntPtr(responseInfo.timeList.ToInt64()), typeof(PlatformSDK.TRecordingTime));

            // The server reports each bound as a base second plus a time-zone offset and a
            // daylight-saving offset, and their sum must equal the requested bound. For example, a
            // base of 1575849000 with offsets of 600 and 0 sums to 1575849600.
            long StartSecond = recordingTime.tServerTime.startSecond + recordingTime.tServerTime.startTimeZoneSecond + recordingTime.tServerTime.startDayLightSavingSecond;
            long endSecond = recordingTime.tServerTime.endSecond + recordingTime.tServerTime.endTimeZoneSecond + recordingTime.tServerTime.endDayLightSavingSecond;
            Assert.AreEqual(1575849600, StartSecond);
            Assert.AreEqual(1575862560, endSecond);
        }

        [Test]
        public unsafe void QueryNVRSystemLog()
        {
            // The five log-type tests share this 86400-second window and differ only in logType
            // and the expected count.
            PlatformSDK.TQueryNVRLogRequest queryNVRLogReq = new PlatformSDK.TQueryNVRLogRequest();
            queryNVRLogReq.maxRecords = 5000;
            queryNVRLogReq.startTime = 1575849600;
            queryNVRLogReq.endTime = 1575936000;
            queryNVRLogReq.logType = PlatformSDK.ENVRLogType.system;
            int logNum = 0;
            IntPtr Loglist = IntPtr.Zero;

            // logNum is written through its address; the call's return value is not checked.
            PlatformSDK.QueryNVRLogList(loginHandle, ref queryNVRLogReq, ref Loglist, &logNum);
            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(46, logNum);       
        }

        [Test]
        public unsafe void QueryNVRRecordingLog()
        {
            PlatformSDK.TQueryNVRLogRequest queryNVRLogReq = new PlatformSDK.TQueryNVRLogRequest();
            queryNVRLogReq.maxRecords = 5000;
            queryNVRLogReq.startTime = 1575849600;
            queryNVRLogReq.endTime = 1575936000;
            queryNVRLogReq.logType = PlatformSDK.ENVRLogType.recording;
            int logNum = 0;
            IntPtr Loglist = IntPtr.Zero;

            PlatformSDK.QueryNVRLogList(loginHandle, ref queryNVRLogReq, ref Loglist, &logNum);

            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(166, logNum);
        }

        [Test]
        public unsafe void QueryNVRAbnormalEventLog()
        {
            PlatformSDK.TQueryNVRLogRequest queryNVRLogReq = new PlatformSDK.TQueryNVRLogRequest();
            queryNVRLogReq.maxRecords = 5000;
            queryNVRLogReq.startTime = 1575849600;
            queryNVRLogReq.endTime = 1575936000;
            queryNVRLogReq.logType = PlatformSDK.ENVRLogType.abnormalEvent;
            int logNum = 0;
            IntPtr Loglist = IntPtr.Zero;

            PlatformSDK.QueryNVRLogList(loginHandle, ref queryNVRLogReq, ref Loglist, &logNum);

            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(32, logNum);
        }

        [Test]
        public unsafe void QueryNVRErrorLog()
        {
            PlatformSDK.TQueryNVRLogRequest queryNVRLogReq = new PlatformSDK.TQueryNVRLogRequest();
            queryNVRLogReq.maxRecords = 5000;
            queryNVRLogReq.startTime = 1575849600;
            queryNVRLogReq.endTime = 1575936000;
            queryNVRLogReq.logType = PlatformSDK.ENVRLogType.error;
            int logNum = 0;
            IntPtr Loglist = IntPtr.Zero;

            PlatformSDK.QueryNVRLogList(loginHandle, ref queryNVRLogReq, ref Loglist, &logNum);

            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(3, logNum);
        }

        [Test]
        public unsafe void QueryNVRUserLog()
        {
            PlatformSDK.TQueryNVRLogRequest queryNVRLogReq = new PlatformSDK.TQueryNVRLogRequest();
            queryNVRLogReq.maxRecords = 5000;
            queryNVRLogReq.startTime = 1575849600;
            queryNVRLogReq.endTime = 1575936000;
            queryNVRLogReq.logType = PlatformSDK.ENVRLogType.user;
            int logNum = 0;
            IntPtr Loglist = IntPtr.Zero;

            PlatformSDK.QueryNVRLogList(loginHandle, ref queryNVRLogReq, ref Loglist, &logNum);

            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(17, logNum);
        }

        [Test]
        public unsafe void QueryNVRLog_WithLimit()
        {

            PlatformSDK.TQueryNVRLogRequest queryNVRLogReq = new PlatformSDK.TQueryNVRLogRequest();
            // The query matches QueryNVRUserLog, which expects 17 entries, so a maxRecords of 5
            // means the cap alone decides the count.
            queryNVRLogReq.maxRecords = 5;
            queryNVRLogReq.startTime = 1575849600;
            queryNVRLogReq.endTime = 1575936000;
            queryNVRLogReq.logType = PlatformSDK.ENVRLogType.user;
            int logNum = 0;
            IntPtr Loglist = IntPtr.Zero;

            PlatformSDK.QueryNVRLogList(loginHandle, ref queryNVRLogReq, ref Loglist, &logNum);

            System.Threading.Thread.Sleep(1000);
            Assert.AreEqual(5, logNum);
        }
    }

   
}
