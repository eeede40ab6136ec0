/*
 * Runs each sample job end to end: the base class opens a fresh MainUI in its own temporary
 * working directory, most tests log in and press a MainUI button, and the window that opens is
 * driven by control name until Pump sees the SDK's callbacks change it. Results are read from
 * frame times, control texts and tree nodes, files written to disk, the demo camera's pan over
 * HTTP, and the console log. The last two tests work with the SynchronousPlayback and LiveSnapshot
 * programs' windows directly rather than through MainUI.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace PlatformSDKSample.Tests
{
    /// <summary>
    /// One test a job of the three programs, against the demo server 127.0.0.1.
    /// </summary>
    [TestFixture]
    public class JobTests : WindowTests
    {
        [Test]
        public void LoginAndLogout()
        {
            Login();
            Assert.AreEqual("Login Ret = 0", Get<Label>(mainUI, "labelResult").Text);
            // The recording data panel is opened before logout so the test can show that logout
            // empties the tree this panel filled.
            RecordingDataPanel panel = Open<RecordingDataPanel>("buttonRecordingData");

            Click(mainUI, "buttonLogout");

            // After logout loginID is IntPtr.Zero, the same value a refused login leaves.
            Assert.AreEqual(IntPtr.Zero, mainUI.loginID);
            Assert.AreEqual(0, Get<TreeView>(panel, "treeViewRecordingDevices").Nodes.Count);
        }

        [Test]
        public void LiveView()
        {
            Login();
            ViewCell cell = Open<ViewCell>("buttonLive");

            // Seconds since 1970-01-01 UTC, cast to uint to match frameUTCTimeSecond; a frame
            // stamped at or after this moment shows the stream is live, not recorded.
            uint now = (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond >= now));
            // The speed buttons start visible and are hidden once a live channel is created; a
            // failed create leaves them shown.
            Assert.IsFalse(Get<Button>(cell, "buttonSpeedUp").Visible);
            Click(cell, "snapshotButton");
            Click(cell, "getSnapshot");
            Assert.AreEqual(0xFF, File.ReadAllBytes(@"D:\Test.jpg")[0]);
            Assert.AreEqual(0xFF, File.ReadAllBytes(@"D:\FromRawData.jpg")[0]);
        }

        [Test]
        public void PlaybackToTheEndThenReconnect()
        {
            Login();
            // A two-second span: with SpanStartSeconds at 1586225400, the stream must stop at
            // 1586225402.
            SetSpan(SpanStart, 2);
            ViewCell cell = Open<ViewCell>("buttonPlayback");
            Panel disconnected = Get<Panel>(cell, "DisconnectPanel");

            Assert.IsTrue(Pump(() => cell.frameUTCTimeSecond > SpanStartSeconds));
            Assert.IsTrue(Pump(() => disconnected.Visible));
            Assert.AreEqual(SpanStartSeconds + 2, cell.frameUTCTimeSecond);
            Click(cell, "ReconnectButton");
            // Reconnect hides the panel and plays again, so the frame time falls back below the
            // span's end.
            Assert.IsTrue(Pump(() => !disconnected.Visible && cell.frameUTCTimeSecond < SpanStartSeconds + 2));
        }

        [Test]
        public void RawPlaybackDrawsTheFrames()
        {
            Login();
            // The frames reach the panel on the thread that owns it.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The flag is process-wide, so finally turns it off again even when an assertion
            // throws, leaving the other tests as they were.
            try
            {
                ViewCell cell = Open<ViewCell>("buttonRawPlayback");
                Panel view = Get<Panel>(cell, "panelViewCell");

                Assert.IsTrue(Pump(() => view.BackgroundImage != null));
                // Held as object so the next check compares references: a new Image instance, not
                // changed pixels, shows a second frame was drawn.
                object first = view.BackgroundImage;
                Assert.IsTrue(Pump(() => view.BackgroundImage != first));
                Assert.AreEqual(view.Size, view.BackgroundImage.Size);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Test]
        public void SyncPlaybackOnOneClock()
        {
            Login();
            Click(mainUI, "buttonSyncPlayback");
            ViewCell[] cells = Application.OpenForms.OfType<ViewCell>().ToArray();

            Assert.AreEqual(2, cells.Length);
            Assert.IsTrue(Pump(() => cells.All(c => c.frameUTCTimeSecond > SpanStartSeconds + 1)));
            // Casting to int before subtracting keeps a negative difference from wrapping: as
            // uint, 1586225402 - 1586225403 is 4294967295, as int it is -1 and Abs gives 1.
            Assert.That(Math.Abs((int)cells[0].frameUTCTimeSecond - (int)cells[1].frameUTCTimeSecond), Is.LessThanOrEqualTo(1));
            Assert.AreNotEqual(IntPtr.Zero, cells[0].syncGroupHandler);
        }

        [Test]
        public void LocalFilePlaysAndPauses()
        {
            // The file holds five bytes of text, not video; GetFullPath resolves the name in the
            // per-test directory that SetUp made current.
            File.WriteAllText("clip.avi", "media");
            Set("textBoxFilePath", Path.GetFullPath("clip.avi"));
            ViewCell cell = Open<ViewCell>("buttonLocalFile");

            // ∥ means the file is playing; the click pauses it and the button shows ► instead.
            Assert.AreEqual("∥", Get<Button>(cell, "buttonForwardOperation").Text);
            Click(cell, "buttonForwardOperation");
            Assert.AreEqual("►", Get<Button>(cell, "buttonForwardOperation").Text);
        }

        [Test]
        public void PTZButtonMovesTheCamera()
        {
            Login();
            PTZPanel panel = Open<PTZPanel>("buttonPTZ");
            string before = Pan();

            Click(panel, "buttonPtzRight");

            Assert.AreNotEqual(before, Pan());
        }

        [Test]
        public void RecordingDataListsDevicesDatesAndSpans()
        {
            Login();
            RecordingDataPanel panel = Open<RecordingDataPanel>("buttonRecordingData");
            TreeNode host = Get<TreeView>(panel, "treeViewRecordingDevices").Nodes[0];
            Assert.AreEqual(16, host.Nodes.Count);
            TreeNode camera = host.Nodes.Cast<TreeNode>().Single(n => n.Text == "C_1, Camera_1");

            // The handler is private, so ClickNode calls it by reflection with a two-click
            // left-button event in place of a mouse double-click.
            ClickNode(panel, "treeViewRecordingDevices_NodeMouseDoubeClick", camera);
            CollectionAssert.AreEqual(new[] { "2019-03-05", "2019-12-20", "2020-04-07", "2020-04-08" },
                camera.Nodes.Cast<TreeNode>().Select(n => n.Text));
            ClickNode(panel, "treeViewRecordingDevices_NodeMouseDoubeClick", camera.Nodes[0]);

            ListView spans = Get<ListView>(panel, "timeIntervalWindow");
            Assert.AreEqual(1, spans.Items.Count);
            // Sub-item 1 holds a span's start and sub-item 2 its end.
            Assert.AreEqual("2019-03-05 11:53:22", spans.Items[0].SubItems[1].Text);
            Assert.AreEqual("2019-03-05 11:55:19", spans.Items[0].SubItems[2].Text);
        }

        [Test]
        public void RecordingGroupManualRecordingAppearsInRecordingData()
        {
            Login();
            RecordingGroupPanel panel = Open<RecordingGroupPanel>("buttonRecordingGroup");
            TreeNode group = Get<TreeView>(panel, "treeViewRecordingGroupDevices").Nodes[0].Nodes[0];
            Assert.AreEqual("Group_1", group.Text);
            Assert.AreEqual("//nas/record (20480 MB)", group.Nodes[0].Nodes[1].Text);
            TreeNode camera = group.Nodes[1].Nodes.Cast<TreeNode>().Single(n => n.Text == "Camera_4 (C_4)");

            ClickNode(panel, "treeViewRecordingGroupDevices_NodeMouseClick", camera);
            ListView attributes = Get<ListView>(panel, "recordingGroupAttributeWindow");
            Assert.AreEqual("Loc4", attributes.Items[2].SubItems[1].Text);
            Click(panel, "buttonManualRecoding");
            Wait(1100);
            Click(panel, "buttonStopManualRecoding");

            RecordingDataPanel data = Open<RecordingDataPanel>("buttonRecordingData");
            // The end date is moved two days ahead so the query range takes in the recording just
            // made.
            Get<DateTimePicker>(data, "recDataEndTime").Value = DateTime.Now.AddDays(2);
            TreeNode recorded = Get<TreeView>(data, "treeViewRecordingDevices").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("C_4,"));
            ClickNode(data, "treeViewRecordingDevices_NodeMouseDoubeClick", recorded);
            // The newest date node must be today's date taken eight hours ahead of UTC.
            Assert.AreEqual(DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd"), recorded.Nodes.Cast<TreeNode>().Last().Text);
        }

        [Test]
        public void SynchronousPlaybackSeeksBothWindows()
        {
            // Main is private and static, so it is found by reflection and later invoked with an
            // empty argument array.
            MethodInfo main = typeof(SynchronousPlayback.ViewCell).Assembly.GetType("SynchronousPlayback.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // The program runs its message loop on this thread, and the user's steps run from it:
            // a seek in each window, then both windows closed, which must end the program. The
            // second timer ends the loop if the program does not.
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 500 };
            // If the program is still running after ten seconds, this timer sets stillRunning and
            // ends the message loop, so the test cannot hang.
            System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer { Interval = 10000 };
            bool stillRunning = false;
            user.Tick += (sender, e) =>
            {
                SynchronousPlayback.ViewCell[] cells = Application.OpenForms.OfType<SynchronousPlayback.ViewCell>().ToArray();
                user.Stop();
                Get<Button>(cells[1], "button1").PerformClick();
                Get<DateTimePicker>(cells[0], "endTimePicker").Value = new DateTime(2019, 12, 20, 9, 0, 0);
                Get<Button>(cells[0], "button1").PerformClick();
                // Closing both windows must end Main; otherwise the limit timer ends it and
                // stillRunning fails the test.
                Array.ForEach(cells, c => c.Close());
            };
            limit.Tick += (sender, e) => { stillRunning = true; Application.ExitThread(); };
            user.Start();
            limit.Start();
            // Invoke blocks while the program's message loop runs on this thread; both timers fire
            // inside it, and Log captures what EventLog writes meanwhile.
            string log = Log(() => main.Invoke(null, new object[] { new string[0] }));
            limit.Dispose();
            user.Dispose();

            Assert.IsFalse(stillRunning);
            Assert.AreEqual(2, log.Split('\n').Count(line => line.Contains("InsertChannelToGroup Ret = 0")));
            StringAssert.Contains("StartSyncPlaybackGroup Ret = 0", log);
            StringAssert.Contains("UpdateSyncPlaybackOption Ret = 0", log);
            StringAssert.Contains("UpdateSyncPlaybackOption Ret = 80000003", log);
            StringAssert.Contains("PlatformSDK.Release Ret = 0", log);
        }

        [Test]
        public void LiveSnapshotSavesOneFrameNamedAfterItsTime()
        {
            LiveSnapshot.ViewCell cell = new LiveSnapshot.ViewCell("Playback");
            cell.Show();
            Button snapshot = Get<Button>(cell, "button1");

            snapshot.PerformClick();
            // A collection before the frame arrives must not take the callback the SDK holds.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // The snapshot counts as done when the button is enabled again and a JPEG is in the
            // working directory.
            Assert.IsTrue(Pump(() => snapshot.Enabled && Directory.GetFiles(".", "*.jpg").Length > 0));
            string file = Path.GetFileName(Directory.GetFiles(".", "*.jpg").Single());
            StringAssert.StartsWith(@"D:\Export1\20200407_021010_", file);
            Assert.AreEqual(0xFF, File.ReadAllBytes(file)[0]);

            // A window closed before its frame arrives deletes its channel, so nothing is saved.
            LiveSnapshot.ViewCell live = new LiveSnapshot.ViewCell("Live");
            live.Show();
            Get<Button>(live, "button1").PerformClick();
            live.Close();
            Wait(500);
            // Half a second later, the only JPEG is still the one from the first window.
            Assert.AreEqual(1, Directory.GetFiles(".", "*.jpg").Length);
        }
    }
}
