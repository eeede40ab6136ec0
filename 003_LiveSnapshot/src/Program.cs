/*
 * Starts the platform SDK, shows a Live and a Playback snapshot window on one message loop, and
 * releases the SDK after both windows close.
 */
using System;
using System.Windows.Forms;

namespace LiveSnapshot
{
    internal class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The return code is only logged in hex; a failed Initial does not stop the windows
            // from opening.
            int ret = PlatformSDKSample.PlatformSDK.Initial();
            PlatformSDKSample.EventLog.Write("PlatformSDK.Initial Ret = {0:X}", ret);

            ViewCell
                view1 = new ViewCell("Live"),
                view2 = new ViewCell("Playback");
            view1.Show();
            view2.Show();
            // With no main form passed, the message loop ends when the second window is closed.
            int openWindows = 2;
            FormClosedEventHandler closed = (sender, e) => { if (--openWindows == 0) Application.ExitThread(); };
            view1.FormClosed += closed;
            view2.FormClosed += closed;
            Application.Run();

            // Runs only after both windows have closed, so any channel their Dispose deleted is
            // gone before Release.
            ret = PlatformSDKSample.PlatformSDK.Release();
            PlatformSDKSample.EventLog.Write("PlatformSDK.Release Ret = {0:X}", ret);

        }
    }
}
