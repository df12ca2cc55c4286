/*
 * Shows the wait cursor and clears it once the WPF dispatcher next reaches application-idle
 * priority. Show sets a shared IsBusy flag and the override cursor on the UI thread. It then
 * creates a zero-interval timer at ApplicationIdle priority, whose tick clears the flag and cursor
 * and stops the timer.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Threading;
using log4net;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Shows the wait cursor until the application is idle again
    /// </summary>
    public static class WaitCursor
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        static bool IsBusy;

        public static void Show()
        {
            ShowBusyState(true);
        }

        private static void ShowBusyState(bool busy)
        {
            try
            {
                // Repeated Show calls while busy do nothing, so only one reset timer exists per
                // busy period.
                if (busy != IsBusy)
                {
                    IsBusy = busy;

                    // Sets the busy cursor on the UI thread.
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // set the Wait (Busy) cursor. For more cursors see System.Windows.Input namespace
                        Mouse.OverrideCursor = busy ? Cursors.Wait : null;
                    });

                    if (IsBusy)
                    {
                        // This DispatcherTimer constructor starts the timer itself, so the
                        // reference is not kept or started here.
                        try
                        {
                            //resets the cursor once the dispatcher is idle
                            new DispatcherTimer(TimeSpan.FromSeconds(0), DispatcherPriority.ApplicationIdle, dispatcherTimer_Tick, Application.Current.Dispatcher);
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error",e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var msg = "Error showing mouse busy state";
                ConsoleHelper.WriteLine(msg + Environment.NewLine + ex.Message);
                Log.Error(msg, ex);
            }
        }

        private static void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            var dispatcherTimer = sender as DispatcherTimer;
            if (dispatcherTimer != null)
            {
                // Clearing the busy state before stopping resets IsBusy so the next Show works
                // again; Stop keeps the zero-interval timer from ticking at every later idle.
                ShowBusyState(false);
                dispatcherTimer.Stop();
            }
        }
    }
}
