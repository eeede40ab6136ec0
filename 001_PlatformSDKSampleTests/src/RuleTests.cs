/*
 * Exercises the branches and failures behind the jobs through the same MainUI-driven windows:
 * refused input, failed channel creation, transport controls and their limits, playback over gaps
 * and past a span's end, and PTZ and recording commands. Results are read from button and label
 * texts, frame times that stop or move, the demo camera's pan and the console log. Timing checks
 * first wait a short settle time before sampling, then wait more than a second, so that a running
 * stream would have advanced.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;

namespace PlatformSDKSample.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on, through the same windows.
    /// </summary>
    [TestFixture]
    public class RuleTests : WindowTests
    {
        [Test]
        public void LoginWithAnEmptyFieldStaysLoggedOut()
        {
            Set("textBoxUserName", "");
            Click(mainUI, "buttonLogin");
            Assert.AreEqual(IntPtr.Zero, mainUI.loginID);
            // The label shows the SDK's return code in hex; an empty user name gives 80700116 and
            // leaves loginID zero.
            Assert.AreEqual("Login Ret = 80700116", Get<Label>(mainUI, "labelResult").Text);

            Set("textBoxUserName", "admin");
            Set("textBoxPassword", "");
            Click(mainUI, "buttonLogin");
            Assert.AreEqual(IntPtr.Zero, mainUI.loginID);
            // An empty password gives a different code, 80700117.
            Assert.AreEqual("Login Ret = 80700117", Get<Label>(mainUI, "labelResult").Text);
        }

        [Test]
        public void FailedCreateLeavesTheViewCellAsItWas()
        {
            Login();
            // C_99 names no camera on the server, so creating the live channel fails.
            Set("textBoxCameraID", "C_99");
            ViewCell live = Open<ViewCell>("buttonLive");
            // The speed buttons are hidden only when a live channel is created, so a visible
            // button shows the window kept its starting state.
            Assert.IsTrue(Get<Button>(live, "buttonSpeedUp").Visible);

            Set("textBoxFilePath", "missing.avi");
            ViewCell local = Open<ViewCell>("buttonLocalFile");
            Assert.AreEqual("►", Get<Button>(local, "buttonForwardOperation").Text);
        }

        [Test]
        public void LiveStopButtonToggles()
        {
            Login();
            ViewCell cell = Open<ViewCell>("buttonLive");
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond != 0));

            Click(cell, "buttonStop");
            Assert.AreEqual("►", Get<Button>(cell, "buttonStop").Text);
            // The short wait lets frames already queued land, so stoppedAt is read after them.
            Wait(300);
            uint stoppedAt = cell.frameUTCTimeSecond;
            // More than a second, so a running stream would have moved frameUTCTimeSecond forward
            // at least once.
            Wait(1200);
            Assert.AreEqual(stoppedAt, cell.frameUTCTimeSecond);

            Click(cell, "buttonStop");
            Assert.AreEqual("▣", Get<Button>(cell, "buttonStop").Text);
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond > stoppedAt));
        }

        [Test]
        public void PlaybackPausesResumesPlaysBackwardAndIsCreatedAgain()
        {
            Login();
            // A sixty-second span leaves room to play forward, pause and go back without reaching
            // the end.
            SetSpan(SpanStart, 60);
            ViewCell cell = Open<ViewCell>("buttonPlayback");
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond >= SpanStartSeconds + 6));

            Click(cell, "buttonForwardOperation");
            Wait(300);
            uint pausedAt = cell.frameUTCTimeSecond;
            Wait(1200);
            Assert.AreEqual(pausedAt, cell.frameUTCTimeSecond);

            Click(cell, "buttonForwardOperation");
            // The first click resumes forward play; then backward play must bring the frame time
            // below where it paused.
            Click(cell, "buttonBackwardOperation");
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond < pausedAt));

            // The first ► pauses, the second plays again, forward.
            Click(cell, "buttonForwardOperation");
            Click(cell, "buttonForwardOperation");
            uint resumedAt = cell.frameUTCTimeSecond;
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond > resumedAt));

            // ▣ deletes the channel; ► creates it again from the span's start.
            Click(cell, "buttonStop");
            uint stoppedAt = cell.frameUTCTimeSecond;
            Click(cell, "buttonForwardOperation");
            // After ▣, ► creates the channel again from the span's start, so the time falls below
            // where it stopped.
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond < stoppedAt));
        }

        [Test]
        public void SpeedClampsAtItsBounds()
        {
            Login();
            ViewCell cell = Open<ViewCell>("buttonPlayback");
            Label speed = Get<Label>(cell, "labelSpeed");

            // Up from 1 to 32, then 64 twice, which is never sent; one step down sends 32 again.
            for (int i = 0; i < 7; ++i)
                Click(cell, "buttonSpeedUp");
            Assert.AreEqual("32.000", speed.Text);
            Click(cell, "buttonSpeedDown");
            Assert.AreEqual("32.000", speed.Text);
            // Down to 0.25, then held at 0.125, from which two steps up give 0.5.
            for (int i = 0; i < 11; ++i)
                Click(cell, "buttonSpeedDown");
            Assert.AreEqual("0.250", speed.Text);
            Click(cell, "buttonSpeedUp");
            Click(cell, "buttonSpeedUp");
            Assert.AreEqual("0.500", speed.Text);
        }

        [Test]
        public void NoDataShowsOverAGap()
        {
            Login();
            // The span runs from SpanStartSeconds + 25 = 1586225425 for ten seconds, a stretch the
            // test expects to hold no recording.
            SetSpan(SpanStart.AddSeconds(25), 10);
            ViewCell cell = Open<ViewCell>("buttonPlayback");

            Assert.IsTrue(Pump(() => Get<Panel>(cell, "dummyPanel").Visible));
        }

        [Test]
        public void StoppedSyncMemberIsReconnected()
        {
            Login();
            Click(mainUI, "buttonSyncPlayback");
            ViewCell cell = Application.OpenForms.OfType<ViewCell>().First();
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond > SpanStartSeconds));

            // Moves this member alone to a one-second span, at whose end its stream stops.
            IntPtr channels = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(channels, (IntPtr)Field(cell, "hChannel"));
            PlatformSDK.TSDKChannelList list = new PlatformSDK.TSDKChannelList { dwChannelNum = 1, ptChannelList = channels };
            PlatformSDK.TPlaybackOption option = new PlatformSDK.TPlaybackOption { startTime = SpanStartSeconds, endTime = SpanStartSeconds + 1 };
            // The call must return 0; the memory is freed only once it has returned.
            Assert.AreEqual(0, PlatformSDK.UpdateSyncPlaybackOption(cell.syncGroupHandler, ref list, ref option));
            Marshal.FreeHGlobal(channels);

            // Past SpanStartSeconds + 2, the member has outlived its one-second span, so the
            // window must have reconnected it.
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond > SpanStartSeconds + 2));
            Assert.IsFalse(Get<Panel>(cell, "DisconnectPanel").Visible);
        }

        [Test]
        public void PTZPanelContinuousMoveStopAndPresets()
        {
            Login();
            PTZPanel panel = Open<PTZPanel>("buttonPTZ");
            Get<TextBox>(panel, "textBoxX").Text = "1";

            string before = Pan();
            Click(panel, "buttonContinuousPTZ");
            Wait(400);
            Click(panel, "buttonStopPTZ");
            string stopped = Pan();
            Assert.AreNotEqual(before, stopped);
            Wait(400);
            Assert.AreEqual(stopped, Pan());
            // With the speed box empty, the continuous move leaves the camera where it stopped.
            Get<TextBox>(panel, "textBoxSpeed").Text = "";
            Click(panel, "buttonContinuousPTZ");
            Wait(400);
            Assert.AreEqual(stopped, Pan());

            Click(panel, "button1");
            // The preset names appear on MainUI's result label, not on the PTZ panel.
            Assert.AreEqual("Presets: P1, P2", Get<Label>(mainUI, "labelResult").Text);
            Get<TextBox>(panel, "inputPresetName").Text = "P2";
            Click(panel, "movePresetButton");
            Assert.AreEqual("pan=315.00", Pan());
            Get<TextBox>(panel, "inputPresetName").Text = "P9";
            Click(panel, "movePresetButton");
            // An unknown preset name gives return code FFFFFFFF on the result label.
            Assert.AreEqual("MoveToPreset Ret = FFFFFFFF", Get<Label>(mainUI, "labelResult").Text);
        }

        [Test]
        public void ManualRecordingWithNoCameraSelectedIsRefused()
        {
            Login();
            RecordingGroupPanel panel = Open<RecordingGroupPanel>("buttonRecordingGroup");

            // With no camera node selected, the click is refused and the return code is logged.
            string log = Log(() => Click(panel, "buttonManualRecoding"));

            StringAssert.Contains("Ret = 80000003", log);
        }
    }
}
