using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace PlatformSDKSample.Tests
{
    /// <summary>
    /// Drives the programs' windows as a user does: MainUI's fields and buttons found by name, the
    /// ViewCells and panels it opens. The test thread is the UI thread and runs its message loop
    /// while it waits, so the SDK's callbacks reach the windows.
    /// </summary>
    public abstract class WindowTests
    {
        /// <summary>2020-04-07 02:10:00 UTC, inside C_1's recordings on the demo server.</summary>
        protected static readonly DateTime SpanStart = new DateTime(2020, 4, 7, 2, 10, 0, DateTimeKind.Utc);
        protected const uint SpanStartSeconds = 1586225400;
        protected MainUI mainUI;
        private string workDir;

        [SetUp]
        public void OpenMainUI()
        {
            workDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Environment.CurrentDirectory = workDir;
            mainUI = new MainUI();
            mainUI.Show();
        }

        [TearDown]
        public void CloseWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
            {
                form.Close();
                form.Dispose();
            }
            Application.DoEvents();
        }

        protected static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        protected static void Click(Control root, string name)
        {
            Get<Button>(root, name).PerformClick();
            Application.DoEvents();
        }

        protected void Set(string name, string text)
        {
            Get<Control>(mainUI, name).Text = text;
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        protected static bool Pump(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        protected static void Wait(int milliseconds)
        {
            Pump(() => false, milliseconds);
        }

        protected void Login()
        {
            Click(mainUI, "buttonLogin");
            Assert.AreNotEqual(IntPtr.Zero, mainUI.loginID);
        }

        protected void SetSpan(DateTime utcStart, int seconds)
        {
            Get<DateTimePicker>(mainUI, "dateTimePickerStart").Value = utcStart.ToLocalTime();
            Get<DateTimePicker>(mainUI, "dateTimePickerEnd").Value = utcStart.AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>Clicks a MainUI button and returns the window it opened last.</summary>
        protected T Open<T>(string button) where T : Form
        {
            Click(mainUI, button);
            return Application.OpenForms.OfType<T>().Last();
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        protected static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>What a tree's double-click or click handler is handed for a node.</summary>
        protected static void ClickNode(Form panel, string handler, TreeNode node)
        {
            Call(panel, handler, null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
        }

        /// <summary>The pan of the demo server's camera C_1, read from the camera itself.</summary>
        protected static string Pan()
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(TestContext.Parameters.Get("demoCameraPanURL", "http://127.0.0.1:18001/cgi-bin/camctrl/camctrl.cgi?getpan"));
            }
        }

        /// <summary>Runs the action with the console, where EventLog writes, captured.</summary>
        protected static string Log(Action action)
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(log));
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return log.ToString();
        }
    }
}
