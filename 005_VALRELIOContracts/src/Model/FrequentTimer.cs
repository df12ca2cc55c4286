/*
 * FrequentTimer is a one-shot delay on the WPF dispatcher. Start sets a deadline of now plus
 * endAfter. A DispatcherTimer then checks the wall clock every 15 ms and, once the deadline has
 * passed, stops itself and runs the action on the dispatcher thread.
 */
using System;
using System.Windows.Threading;

namespace VALRELIO.Contracts.Model
{
    public class FrequentTimer
    {
        /// <summary>
        /// The constructor replaces this instance, so only the constructed timer gets the tick
        /// handler.
        /// </summary>
        private DispatcherTimer _timer = new System.Windows.Threading.DispatcherTimer();
        private Action _endAction;
        /// <summary>
        /// Sets how finely the deadline is checked: the action runs at least 15 ms late in the
        /// worst case, and later if the dispatcher is busy.
        /// </summary>
        private TimeSpan _tickInterval = TimeSpan.FromMilliseconds(15);
        private DateTime _endTime = System.DateTime.Now;
        private TimeSpan _endAfter = TimeSpan.FromMilliseconds(0);

        public FrequentTimer(TimeSpan endAfter, Action endAction)
        {
            _timer = new DispatcherTimer();
            _timer.Interval = _tickInterval;
            _timer.Tick += TimerOnTick;
            _endAfter = endAfter;
            _endAction = endAction;
        }

        private void TimerOnTick(object sender, EventArgs e)
        {
            // Comparing against the clock means a long gap between ticks still fires only once,
            // because the timer stops before the action runs.
            if (System.DateTime.Now >= _endTime)
            {
                // end timer and call action
                _timer.Stop();
                _endAction.Invoke();
            }
        }

        public void Start()
        {
            // Calling Start again, even while the timer is running, moves the deadline to endAfter
            // from now.
            _endTime = System.DateTime.Now + _endAfter;
            _timer.Start();
        }
    }
}
