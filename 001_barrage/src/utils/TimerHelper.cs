using System;

namespace SimulatorRR.utils
{
    public class TimerHelper
    {
        /// <summary>
        /// Milliseconds since 1970 (UTC).
        /// </summary>
        public static long NowTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// A millisecond time as local "HH:mm:ss".
        /// </summary>
        public static string formatTimeStampHMS(long timeStamp)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(timeStamp).ToLocalTime().ToString("HH:mm:ss");
        }
    }
}
