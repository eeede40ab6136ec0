using System;

namespace PlatformSDKSample
{
    /// <summary>
    /// The samples' log: one line per call on the console, after the local time. Text given with
    /// no arguments is written as it is, so it may hold braces.
    /// </summary>
    public static class EventLog
    {
        public static void Write(string format, params object[] args)
        {
            string text = (args.Length == 0) ? format : String.Format(format, args);
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text);
        }
    }
}
