/*
 * Moves a camera's pan motor through the SDK's continuous PTZ calls and checks the result by
 * reading the camera's pan value over HTTP. Each test runs after SetUp has logged in, filled the
 * shared continuousPTZRequest with camera, stream and channel, and sent a stop, so every test
 * starts with the camera still. TearDown stops motion again and logs out. ContinuousPTZControl
 * expects the pan reading to change after a second of motion. StopPTZControl expects two readings
 * taken a second apart, after a stop, to match.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;
using PlatformSDKSample;
using NUnit.Framework;


namespace PlatformSDKSample.Tests
{
    [TestFixture]
    public class PlatformSDKTests_NVR_PTZ
    {
        /// <summary>
        /// Stays zero until Login writes a handle through the ref; TearDown uses it to decide
        /// whether a stop and logout are needed.
        /// </summary>
        private IntPtr loginHandle = IntPtr.Zero;

        private PlatformSDK.pfMessCallBack messCB;
        /// <summary>
        /// Allocated in every SetUp so its IntPtr form can travel as login context, and freed in
        /// TearDown after logout.
        /// </summary>
        private GCHandle gcThis;
        /// <summary>
        /// One struct serves every call: SetUp fills the camera fields, a test adds speed and
        /// direction, and stop calls pass the same struct back.
        /// </summary>
        private PlatformSDK.TContinuousPTZRequest continuousPTZRequest;

        [SetUp]
        public void InitialTest()
        {
            loginHandle = IntPtr.Zero;
            gcThis = GCHandle.Alloc(this);
            PlatformSDK.TLoginInfo info = new PlatformSDK.TLoginInfo();
            SetLoginInfo(ref info);

            PlatformSDK.Login(ref loginHandle, ref info);

            SetupContinuousPTZCamera();
            // Stopping before each test keeps motion left over from an earlier test out of the
            // first reading.
            PlatformSDK.StopPTZControl(loginHandle, ref continuousPTZRequest);
        }

        [TearDown]
        public void ReleaseTest()
        {
            if (loginHandle != IntPtr.Zero)
            {
                PlatformSDK.StopPTZControl(loginHandle, ref continuousPTZRequest);
                PlatformSDK.Logout(ref loginHandle);
            }
            // Freed whether or not login succeeded, because SetUp allocates it before logging in.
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

        void SetupContinuousPTZCamera()
        {
            continuousPTZRequest.cameraID = "C_1";
            continuousPTZRequest.streamIndex = 1;
            continuousPTZRequest.channelIndex = 1;
        }

        void SetPTZDirectionAndSpeed()
        {
            // y stays 0 and only x is nonzero, so the move is requested along one axis, and the
            // tests read back only pan.
            continuousPTZRequest.speed = 1;
            continuousPTZRequest.x = 1;
            continuousPTZRequest.y = 0;
        }

        /// <summary>
        /// Returns the camera's raw text response; the tests compare only whether it changed, never
        /// parse it. The client is disposed, so the connection is closed.
        /// </summary>
        private string getPanFromWeb()
        {
            var myCredentials = new NetworkCredential("root", "<camera-password>");
            using (WebClient wc = new WebClient())
            {
                wc.Credentials = myCredentials;
                return wc.DownloadString(TestContext.Parameters.Get("cameraPanURL", "http://127.0.0.1:18003/cgi-bin/camctrl/camctrl.cgi?getpan"));
            }
        }

        [Test]
        public void ContinuousPTZControl()
        {
            string panValBefore = getPanFromWeb();

            SetPTZDirectionAndSpeed();
            PlatformSDK.ContinuousPTZControl(loginHandle, ref continuousPTZRequest);
            // The one-second wait gives the camera time to move before the second reading.
            System.Threading.Thread.Sleep(1000);


            string panValAfter = getPanFromWeb();

            Assert.AreNotEqual(panValBefore, panValAfter);
        }

        [Test]
        public void StopPTZControl()
        {
            SetPTZDirectionAndSpeed();
            PlatformSDK.ContinuousPTZControl(loginHandle, ref continuousPTZRequest);
            System.Threading.Thread.Sleep(1000);

            PlatformSDK.StopPTZControl(loginHandle, ref continuousPTZRequest);
            // The 500 ms pause lets the motor settle before the first reading; the 1000 ms between
            // the two readings is the span a stopped camera must hold unchanged.
            System.Threading.Thread.Sleep(500);

            string panValAfter1 = getPanFromWeb();
            System.Threading.Thread.Sleep(1000);
            string panValAfter2 = getPanFromWeb();

            Assert.AreEqual(panValAfter1,panValAfter2);
        }       
    }

   
}
