using System;
using System.Collections.Generic;

namespace PlatformSDKSample
{
    /// <summary>
    /// Counts the frames shown in the last second. getFPS is called once per shown frame.
    /// </summary>
    public class FrameCounter
    {
        private readonly Queue<DateTime> frameTimes = new Queue<DateTime>();

        public int getFPS()
        {
            DateTime now = DateTime.Now;
            frameTimes.Enqueue(now);
            while ((now - frameTimes.Peek()).TotalSeconds > 1)
            {
                frameTimes.Dequeue();
            }
            return frameTimes.Count;
        }
    }
}
