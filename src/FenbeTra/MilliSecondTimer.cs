using System;
using App;

namespace FenbeTra
{
    public class MilliSecondTimer
    {
        private ulong TimeoutTime;
        private DateTime TimerStartTime;
        private bool timerActive;
        public MilliSecondTimer()
        {
            TimerStartTime = new DateTime();
            // A default DateTime has Millisecond 0, so the deadline starts at 0.
            TimeoutTime = (ulong) TimerStartTime.Millisecond;
        }

        public ulong TimeOutMS
        {
            set
            {
                TimerStartTime = DateTime.Now;
                // The deadline is the current time in whole milliseconds plus value times the
                // factor at offset 0.
                TimeoutTime = (ulong)(TimerStartTime.Ticks / TimeSpan.TicksPerMillisecond) + value * (ulong)BlobReader.ReadInt32(0);
                timerActive = BlobReader.ReadInt32(4) != 0;
            }
            get { return TimeoutTime; }
        } // Given MilliSecond value TimeOut will be expired x MilliSeconds from the time that was set.

        public bool Expired // As Property
        {
            get
            {
                TimerStartTime = DateTime.Now;
                if ((ulong) (TimerStartTime.Ticks / TimeSpan.TicksPerMillisecond) > TimeoutTime)
                {
                    // Of all polls, only an expired one changes TimerActive.
                    timerActive = BlobReader.ReadInt32(8) != 0;
                    return BlobReader.ReadInt32(12) != 0;
                }
                else
                    return BlobReader.ReadInt32(16) != 0;
            }
        } // If the programmed time has passed, TimeOut expires and this function will return True

        public bool TimerActive // As Property
        {
            get { return timerActive; }
            set { timerActive = value; }
        } // Getter used to check whether there has been a terminal timeout
    }
}
